// A plain stand-in for the Unity engine, not the engine: only the members that the scripts and the
// example call, so that they build and run here. It draws nothing and has no input or physics.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name { get; set; }

    public static T FindObjectOfType<T>() where T : Object
    {
        return GameObject.scene.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public override string ToString()
    {
        return name;
    }
}

public class ScriptableObject : Object
{
}

public class Sprite : Object
{
}

public class GameObject : Object
{
    internal static readonly List<GameObject> scene = new List<GameObject>();
    internal readonly List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
        transform = AddComponent<Transform>();
    }

    public Transform transform { get; }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        Call(component, "Awake");
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }

    /// <summary>
    /// A component without the method is skipped silently; Unity's default SendMessage logs an
    /// error when nothing receives it.
    /// </summary>
    public void SendMessage(string methodName)
    {
        foreach (var component in components.ToArray())
        {
            Call(component, methodName);
        }
    }

    private static void Call(Component component, string methodName)
    {
        var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        component.GetType().GetMethod(methodName, flags, System.Type.EmptyTypes)?.Invoke(component, null);
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }

    public Transform transform
    {
        get { return gameObject.transform; }
    }

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }

    public T GetComponentInChildren<T>()
    {
        return GetComponentsInChildren<T>().FirstOrDefault();
    }

    public T[] GetComponentsInChildren<T>()
    {
        var found = gameObject.components.OfType<T>().ToList();
        foreach (var child in transform.children)
        {
            found.AddRange(child.GetComponentsInChildren<T>());
        }
        return found.ToArray();
    }
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    internal readonly List<Transform> children = new List<Transform>();
    private Transform parentTransform;

    public Vector3 position { get; set; }

    public Transform parent
    {
        get { return parentTransform; }
        set
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }
    }

    /// <summary>
    /// Matches direct children by exact name only; Unity also accepts a slash-separated path here.
    /// </summary>
    public Transform Find(string childName)
    {
        return children.Find(c => c.gameObject.name == childName);
    }

    public Transform FindChild(string childName)
    {
        return Find(childName);
    }
}

public class Camera : Component
{
    public static Camera main;

    /// <summary>
    /// Takes whichever camera woke last, with no tag check; Unity's Camera.main looks for the
    /// camera tagged MainCamera.
    /// </summary>
    private void Awake()
    {
        main = this;
    }
}

public class SpriteRenderer : Component
{
    public Sprite sprite;
    public int sortingOrder;
}

public struct Vector3
{
    public float x;
    public float y;
    public float z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }
}

public static class Mathf
{
    public static int RoundToInt(float f)
    {
        return (int)System.Math.Round(f);
    }
}

public static class Time
{
    public static float time;
}

public static class Debug
{
    public static void Log(object message)
    {
        System.Console.WriteLine(message);
    }
}
