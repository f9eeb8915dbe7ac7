/*
 * Lets a tile choose its sprite from a lifetime progress value.
 */
using UnityEngine;

public interface ITile
{
    Sprite GetLifeTimeSprite(float percent);
}
