/*
 * Declares a tool that supplies a normal and an empty icon.
 */
using UnityEngine;

public interface ITool
{
    Sprite GetIcon();

    Sprite GetIconEmpty();
}
