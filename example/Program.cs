// Plays the Unity engine's part and no more: loads the scene, then sets the clock and sends Update.
using System.Collections.Generic;
using UnityEngine;

internal class Program
{
    private static void Main(string[] args)
    {
        // Earned on the second seed planting, so running with two or more cells prints its text
        // once.
        var plantTwice = new ThingHappenedAchievement { text = "Planted seeds twice", thing = Thing.Plant, what = What.Seeds, times = 2 };
        var world = LoadScene(plantTwice);
        var corn = new CropDefinition { name = "corn", LifeTime = 3, Sprites = new[] { new Sprite { name = "seed" }, new Sprite { name = "sprout" }, new Sprite { name = "corn" } } };
        foreach (var cell in args)
        {
            // A cell such as 2x-1 splits at the x into column and row; one without an x, or with a
            // part that is not an integer, throws.
            var xy = cell.Split('x');
            world.CreateCrop(corn, int.Parse(xy[0]), int.Parse(xy[1]));
        }

        // One frame for each whole second from 0 through LifeTime inclusive.
        for (int second = 0; second <= corn.LifeTime; second++)
        {
            Time.time = second;
            // The clock is set first so Update sees the new second; it reaches only the World
            // object's own components.
            world.gameObject.SendMessage("Update");
            foreach (var crop in world.GetComponentsInChildren<Crop>())
            {
                System.Console.WriteLine(second + "s " + crop.gameObject.name + ": " + crop.GetComponent<SpriteRenderer>().sprite.name);
            }
        }
    }

    internal static WorldRoot LoadScene(params Acheivement[] acheivements)
    {
        new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(3, 2, -10);
        new GameObject("Acheivements").AddComponent<AcheivementAnimator>();
        var content = new GameObject("Content").AddComponent<ContentDatabase>();
        content.Grounds = new List<Sprite> { new Sprite { name = "dry" }, new Sprite { name = "wet" } };
        content.Acheivements = new List<Acheivement>(acheivements);

        var world = new GameObject("World");
        new GameObject("Ground").transform.parent = world.transform;
        var sortByY = new GameObject("SortObjectsByY").transform;
        sortByY.parent = world.transform;
        var farmer = new GameObject("Farmer");
        farmer.AddComponent<Farmer>();
        farmer.AddComponent<SpriteRenderer>();
        farmer.transform.parent = sortByY;
        // WorldRoot comes last because AddComponent runs Awake at once, so the camera, content
        // database and the Ground, SortObjectsByY and Farmer objects already exist when it wakes.
        return world.AddComponent<WorldRoot>();
    }
}
