/*
 * Drives the example's LoadScene by hand: each test loads a fresh scene, sets Time.time and sends
 * Update through Frame, then reads sprites, sorting orders and positions back from the components.
 * Camera.main and ContentDatabase.Instance are reset by each load's Awake calls, so they point at
 * that test's objects.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the tests share the stand-in's static scene, so they run one at a time.
public class WorldTests
{
    private static CropDefinition Corn()
    {
        return new CropDefinition { LifeTime = 3, Sprites = new[] { new Sprite(), new Sprite(), new Sprite() } };
    }

    private static void Frame(WorldRoot world, float time)
    {
        Time.time = time;
        world.gameObject.SendMessage("Update");
    }

    [Fact]
    public void LoadingLaysTheGroundAndCentresTheCamera()
    {
        var world = Program.LoadScene();
        var dry = ContentDatabase.Instance.Grounds[0];
        // The corner cells (-8,-6) and (7,5) hold dry ground, and the lookup at (8,0) gives null,
        // so the ground ends at x = 7.
        Assert.Same(dry, world.GetFirstGameObjectByComponent<Ground>(-8, -6).GetComponent<SpriteRenderer>().sprite);
        Assert.Same(dry, world.GetFirstGameObjectByComponent<Ground>(7, 5).GetComponent<SpriteRenderer>().sprite);
        Assert.Null(world.GetGameObjectsByComponent<Ground>(8, 0));
        // Loading moves the camera from the (3, 2) that LoadScene gives it to x = 0, y = 0.
        Assert.Equal(0, Camera.main.transform.position.x);
        Assert.Equal(0, Camera.main.transform.position.y);
    }

    [Fact]
    public void UpdateSortsLowerSpritesInFront()
    {
        var world = Program.LoadScene();
        var farmer = world.GetComponentInChildren<Farmer>();
        farmer.transform.position = new Vector3(0, -1.25f, 0);
        Frame(world, 0);
        // The test expects sortingOrder 1250 for a farmer at y = -1.25.
        Assert.Equal(1250, farmer.GetComponent<SpriteRenderer>().sortingOrder);
    }

    [Fact]
    public void CropGrowsEachFrameUntilRemoved()
    {
        var world = Program.LoadScene();
        var corn = Corn();
        Time.time = 10;
        world.CreateCrop(corn, 2, -1);
        var crop = world.GetFirstGameObjectByComponent<Crop>(new Vector3(1.6f, -0.7f, 0));
        var renderer = crop.GetComponent<SpriteRenderer>();
        // Planted at time 10, at 11.5 the percent is 1.5 / 3 * 100 = 50 and the stage is (int)(0.5
        // * 3) = 1; at 20 it is about 333, stage 10, clamped to the last index 2.
        Assert.Same(corn.Sprites[0], renderer.sprite);
        Frame(world, 11.5f);
        Assert.Same(corn.Sprites[1], renderer.sprite);
        Frame(world, 20);
        Assert.Same(corn.Sprites[2], renderer.sprite);

        world.RemoveObject(crop, 2, -1);
        Assert.Null(world.GetFirstGameObjectByComponent<Crop>(2, -1));
        Frame(world, 10);
        // A frame at time 10 would give stage 0 if the crop were still worked, so keeping the last
        // sprite shows removal stopped its updates.
        Assert.Same(corn.Sprites[2], renderer.sprite);
    }

    [Fact]
    public void AchievementIsClearedOnLoadAndShownOnceWhenEarned()
    {
        var plantTwice = new ThingHappenedAchievement { text = "Twice", thing = Thing.Plant, what = What.Seeds, times = 2, isAcheived = true };
        var world = Program.LoadScene(plantTwice);
        Assert.False(plantTwice.isAcheived);
        var console = Console.Out;
        var output = new StringWriter();
        // Output is captured to count how often the text is shown; the finally restores the
        // console even when an assertion fails.
        Console.SetOut(output);
        try
        {
            world.CreateCrop(Corn(), 0, 0);
            // A Pickup does not match Plant, so only the plantings count; the third passes times
            // and prints nothing more.
            world.ThingHappened(Thing.Pickup, What.Seeds);
            Assert.False(plantTwice.isAcheived);
            world.CreateCrop(Corn(), 1, 0);
            Assert.True(plantTwice.isAcheived);
            world.CreateCrop(Corn(), 2, 0);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Equal("Twice" + Environment.NewLine, output.ToString());
    }
}
