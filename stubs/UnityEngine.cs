// A plain stand-in for the part of Unity's API that src/ and example/ call.
using System.Reflection;

namespace UnityEngine;

public enum Space { World }

public enum KeyCode { Escape }

public class Object
{
    /// <summary>
    /// Removes the object at once, while Unity delays destruction until after the current Update
    /// loop.
    /// </summary>
    public static void Destroy(Object obj) => GameObject.all.Remove(obj as GameObject);
}

public class GameObject : Object
{
    // The loaded scene's objects, in the order they were built.
    public static readonly List<GameObject> all = new();
    public string name, tag;
    public Transform transform = new();
    public bool activeInHierarchy = true;
    private readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        all.Add(this);
    }

    public static GameObject Find(string name) => all.Find(o => o.name == name && o.activeInHierarchy);

    public void SetActive(bool value) => activeInHierarchy = value;

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// A component without the method is skipped silently here, whereas Unity's default
    /// RequireReceiver option logs an error when no component receives the message.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, value == null ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class MonoBehaviour : Component
{
}

public class Transform
{
    public Vector3 position, eulerAngles;

    public void Rotate(float x, float y, float z, Space relativeTo) => eulerAngles += new Vector3(x, y, z);
}

public class Collider2D : Component
{
    public bool isTrigger;
    public Vector3 size;
    public Bounds bounds => new(transform.position, size);
}

public class SpriteRenderer : Component
{
    public Bounds bounds;
}

public struct Bounds
{
    public Vector3 min, max;

    public Bounds(Vector3 center, Vector3 size) => (min, max) = (center + size * -0.5f, center + size * 0.5f);

    public bool Intersects(Bounds bounds) => min.x <= bounds.max.x && bounds.min.x <= max.x && min.y <= bounds.max.y && bounds.min.y <= max.y;
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

    public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        t = Mathf.Clamp(t, 0, 1);
        return a * (1 - t) + b * t;
    }

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
}

public class Camera : Component
{
    public float orthographicSize = 5;

    public static Camera main => GameObject.Find("Main Camera").GetComponent<Camera>();

    public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) * (2 * orthographicSize / Screen.height);
}

public static class Screen
{
    public const int width = 1920, height = 1080;
}

public static class Input
{
    // Set by the player: the frame's input words, and where the mouse last clicked.
    public static string[] frame;
    public static Vector3 mousePosition;

    public static bool GetMouseButtonDown(int button) => button == 0 && frame[0] == "click";

    public static bool GetKeyUp(KeyCode key) => frame[0] == "key" && frame[1] == key.ToString();

    public static float GetAxis(string axisName) => frame[0] == "scroll" ? float.Parse(frame[1]) : 0;
}

public static class Time
{
    public static float timeScale = 1;
    /// <summary>
    /// A fixed step of timeScale / 60 rather than a measured frame time, so 60 input lines make
    /// exactly one scaled second.
    /// </summary>
    public static float deltaTime => timeScale / 60;
}

public static class Application
{
    public static void Quit()
    {
        Console.WriteLine("quit");
        Environment.Exit(0);
    }
}
