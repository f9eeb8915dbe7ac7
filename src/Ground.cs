/*
 * Holds a cell's dry and wet sprites; SetGround must run before HasWater is set, since the setter
 * writes to the renderer that SetGround adds.
 */
using UnityEngine;

public class Ground : MonoBehaviour
{
    private Sprite dry;
    private Sprite wet;
    private bool hasWater;
    private SpriteRenderer spriteRenderer;

    public bool HasWater
    {
        get { return hasWater; }
        set
        {
            hasWater = value;
            spriteRenderer.sprite = value ? wet : dry;
        }
    }

    public void SetGround(Sprite dry, Sprite wet)
    {
        this.dry = dry;
        this.wet = wet;
        spriteRenderer = gameObject.AddComponent<SpriteRenderer>();
    }
}
