// Plain stand-in for Unity, which does not run here.
global using Mathf = System.Math;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    static float clock;
    static List<(GameObject o, float at)> doomed = new();
    internal static List<Component> components = new();
    internal bool destroyed;
    public string name;

    public static implicit operator bool(Object o) => o is Component c ? c.gameObject : o is { destroyed: false };
    public static void Destroy(GameObject o, float t = 0) => doomed.Add((o, clock + t));
    /// <summary>
    /// Only the name and position carry over here; Unity clones all components and applies the
    /// rotation.
    /// </summary>
    public static GameObject Instantiate(GameObject o, Vector3 p, Quaternion q) => new(o.name) { transform = { position = p } };

    public static void EndFrame(float seconds = 0)
    {
        for (clock += seconds; doomed.Find(d => d.at <= clock && d.o).o is { } o; o.SendMessage("OnDestroy"))
            o.destroyed = true;
    }
}

public class GameObject : Object
{
    public Transform transform = new();

    public GameObject(string name) => this.name = name;
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    internal List<Component> Components => components.FindAll(c => c.gameObject == this);
    public void SendMessage(string method) => Components.ForEach(c => c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.Components.OfType<T>().FirstOrDefault();
}

/// <summary>
/// localScale starts at zero here, unlike Unity, where it starts at one.
/// </summary>
public class Transform { public Vector3 position, localScale; }
public class MonoBehaviour : Component { public bool enabled = true; }
public class Collider2D : Component { }
public class SpriteRenderer : Component { }
public class AudioClip : Object { }
public class AudioSource : Component { public void PlayOneShot(AudioClip clip, float volume) => Console.WriteLine($"{gameObject.name} plays {clip.name}"); }
public class Animator : Component { public void SetTrigger(string trigger) => Console.WriteLine($"{gameObject.name} triggers {trigger}"); }
public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

public static class Physics2D
{
    /// <summary>
    /// Hits go by object position only, not by collider shape as in Unity.
    /// </summary>
    public static Collider2D[] OverlapCircleAll(Vector3 p, float radius) => Object.components.OfType<Collider2D>()
        .Where(c => c && c.transform.position is var q && float.Hypot(q.x - p.x, q.y - p.y) <= radius).ToArray();
}

public record struct Vector2(float x, float y) { public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0); }
public record struct Vector3(float x, float y, float z);
public struct Quaternion { public static Quaternion identity; }
