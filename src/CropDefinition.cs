using UnityEngine;

public class CropDefinition : ScriptableObject, ITile
{
    public float LifeTime;
    // One sprite a growth stage, each shown for an equal share of the lifetime.
    public Sprite[] Sprites;

    public Sprite GetLifeTimeSprite(float percent)
    {
        int stage = (int)(percent / 100 * Sprites.Length);
        return Sprites[System.Math.Min(stage, Sprites.Length - 1)];
    }
}
