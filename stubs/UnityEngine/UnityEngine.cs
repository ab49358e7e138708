// Stand-in for the Unity engine: only what the project's scripts, its example and its tests call.
// No rendering, physics or input. Engine is not Unity's: it plays the engine's loop, frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    internal static readonly List<GameObject> objects = new List<GameObject>();
    static readonly Dictionary<IEnumerator, float> waits = new Dictionary<IEnumerator, float>();

    // Empties the scene: no objects, no running coroutines.
    public static void NewScene()
    {
        objects.Clear();
        waits.Clear();
    }

    // Advances the game by one frame, resuming each coroutine whose wait has passed.
    public static void Frame(float seconds)
    {
        foreach (var routine in waits.Keys.ToList())
            if ((waits[routine] -= seconds) <= 0)
                Resume(routine);
    }

    internal static void Resume(IEnumerator routine)
    {
        if (routine.MoveNext())
            waits[routine] = (routine.Current as WaitForSeconds)?.seconds ?? 0;
        else
            waits.Remove(routine);
    }
}

public class GameObject
{
    readonly List<Component> components = new List<Component>();
    public string tag = "Untagged";
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }

    public GameObject()
    {
        Engine.objects.Add(this);
        transform = AddComponent<Transform>();
    }

    public static GameObject FindGameObjectWithTag(string tag) =>
        Engine.objects.Find(o => o.activeSelf && o.tag == tag);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value) => activeSelf = value;

    public void SendMessage(string methodName, object value)
    {
        foreach (var component in components)
            component.GetType()
                .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, new[] { value });
    }
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component { }

public class Collider2D : Component { }

public class SpriteRenderer : Component
{
    public Color color = Color.white;
}

public class MonoBehaviour : Component
{
    // Runs the routine at once up to its first yield; later frames resume it.
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
}

public struct Color
{
    public float r, g, b, a;
    public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
}

public class WaitForSeconds
{
    public readonly float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}
