/*
 * Shows a crop's growth stage: SetDefinition must come first, as it adds the renderer, then
 * BeginWork records the planting time and each Work turns time since then into a percent of
 * LifeTime to pick the sprite.
 */
using UnityEngine;

public class Crop : MonoBehaviour, IWorker
{
    private CropDefinition definition;
    private float plantedTime;
    private SpriteRenderer spriteRenderer;

    public void SetDefinition(CropDefinition def)
    {
        definition = def;
        spriteRenderer = gameObject.AddComponent<SpriteRenderer>();
    }

    public void BeginWork(float currentTime)
    {
        plantedTime = currentTime;
        Work(currentTime);
    }

    public void Work(float currentTime)
    {
        float percent = (currentTime - plantedTime) / definition.LifeTime * 100;
        spriteRenderer.sprite = definition.GetLifeTimeSprite(percent);
    }
}
