/*
 * Acts as a singleton scene root that builds a centred grid of ground tiles and indexes every
 * placed object by cell in a map of lists, so several objects can share one cell. Planted crops
 * join both that map and a worker list, which Update drives each frame with Time.time before
 * re-sorting sprites by height. Awake must run first, since it creates the map, the worker list
 * and the achievement list that later calls use.
 */
using System.Collections.Generic;
using UnityEngine;

internal class WorldRoot : MonoBehaviour
{
    public static WorldRoot Instance;
    private List<IWorker> workers;
    /// <summary>
    /// Key is x + "x" + y, e.g. "-3x2", and the list holds every object placed in that cell.
    /// </summary>
    private Dictionary<string, List<GameObject>> map;
    private Farmer farmer;
    private AcheivementAnimator _acheivementAnimator;
    private List<Acheivement> activeAcheivements;

    private void Awake()
    {
        Instance = this;

        _acheivementAnimator = FindObjectOfType<AcheivementAnimator>();
        // Each achievement is woken up before any event can be reported to it.
        activeAcheivements = new List<Acheivement>(ContentDatabase.Instance.Acheivements);
        activeAcheivements.ForEach(a => a.Wakeup());

        farmer = transform.GetComponentInChildren<Farmer>();
        // The map and workers only exist after this call, so lookups made before Awake would fail.
        CreateWorld(16, 12);
    }

    public void ShowAcheivement(string text)
    {
        _acheivementAnimator.Add(text);
    }

    public List<GameObject> GetGameObjectsByComponent<T>(int x, int y) where T : Component
    {
        // Returns null rather than an empty list when nothing was ever placed at this cell.
        string key = x + "x" + y;
        if (map.ContainsKey(key))
        {
            return map[key].FindAll(t => t.GetComponent<T>() != null);
        }

        return null;
    }

    public T GetFirstGameObjectByComponent<T>(int x, int y) where T : Component
    {
        string key = x + "x" + y;
        if (map.ContainsKey(key))
        {
            var obj = map[key].Find(t => t.GetComponent<T>() != null);
            if (obj != null)
            {
                return obj.GetComponent<T>();
            }
        }

        // For component types default(T) is null, so callers must check the result.
        return default(T);
    }

    internal T GetFirstGameObjectByComponent<T>(Vector3 position) where T : Component
    {
        // Rounds to the nearest cell, e.g. position (2.6, -0.4) looks up cell 3x0.
        return GetFirstGameObjectByComponent<T>(Mathf.RoundToInt(position.x), Mathf.RoundToInt(position.y));
    }

    private void Update()
    {
        workers.ForEach(w => { w.Work(Time.time); });

        var sortByY = transform.Find("SortObjectsByY");
        var withRendererChildren = sortByY.GetComponentsInChildren<SpriteRenderer>();
        foreach (var objWithRenderer in withRendererChildren)
        {
            // Lower objects get a higher order and draw in front: y = 1.5 gives -1500, while y =
            // -2 gives 2000.
            objWithRenderer.sortingOrder = (int)(-objWithRenderer.transform.position.y * 1000);
        }
    }

    private void CreateWorld(int width, int height)
    {
        map = new Dictionary<string, List<GameObject>>();
        workers = new List<IWorker>();
        // Centres the grid on the origin: width 16 gives x from -8 to 7, and height 12 gives y
        // from -6 to 5.
        int offsetX = -width / 2;
        int offsetY = -height / 2;
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                CreateGround(offsetX + x, offsetY + y, TileLayer.Ground);
            }
        }

        Vector3 cameraPos = Camera.main.transform.position;
        cameraPos.x = 0;
        cameraPos.y = 0;
        Camera.main.transform.position = cameraPos;

    }

    public void CreateCrop(CropDefinition def, int x, int y)
    {
        var crop = new GameObject(def + " " + x + "x" + y).AddComponent<Crop>();
        PlaceTile(crop.transform, x, y, TileLayer.Crop);
        crop.SetDefinition(def);
        // Timing starts now, before the crop joins the workers that Update calls each frame.
        crop.BeginWork(Time.time);
        AddObject(crop.gameObject, x, y);
        workers.Add(crop);
        ThingHappened(Thing.Plant, What.Seeds);
    }

    private void CreateGround(int x, int y, TileLayer tileLayer)
    {
        var tile = new GameObject("tile " + x + "x" + y + " " + tileLayer).AddComponent<Ground>();
        PlaceTile(tile.transform, x, y, tileLayer);
        tile.SetGround(ContentDatabase.Instance.Grounds[0], ContentDatabase.Instance.Grounds[1]);
        tile.HasWater = false;
        AddObject(tile.gameObject, x, y);
    }

    private void PlaceTile(Transform tile, int x, int y, TileLayer tileLayer)
    {
        tile.parent = transform.FindChild("Ground");
        // Crops land at z -5 and ground at z 0, so the layer sets depth.
        tile.position = new Vector3(x, y, -(int)tileLayer);
    }

    private void AddObject(GameObject obj, int x, int y)
    {
        string key = x + "x" + y;
        if (!map.ContainsKey(key))
        {
            map.Add(key, new List<GameObject>());
        }
        map[key].Add(obj);
    }

    internal void RemoveObject(Crop obj, int x, int y)
    {
        // Drops the crop from updates and from cell lookups, but the GameObject itself is not
        // destroyed here.
        workers.Remove(obj);
        string key = x + "x" + y;
        if (!map.ContainsKey(key))
        {
            return;
        }
        map[key].Remove(obj.gameObject);
    }
    public InputHandling input { get; set; }

    internal void ThingHappened(Thing thing, What what)
    {
        foreach (var acheivement in activeAcheivements)
        {
            // Finished achievements are skipped, and only ThingHappenedAchievement instances get
            // the event.
            if (acheivement.isAcheived) continue;

            if (acheivement is ThingHappenedAchievement ach)
            {
                ach.Match(thing, what);
            }
        }
    }
}
