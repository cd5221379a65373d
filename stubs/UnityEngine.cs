// A plain stand-in for Unity, the host of src/: only what src/ calls, plus the scenes, the frame and
// 2D rays. It renders nothing.
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 up => new(0, 1);
    public static Vector2 down => new(0, -1);
    public static Vector2 left => new(-1, 0);
    public static Vector2 right => new(1, 0);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => Vector2.up;
    public static Vector3 down => Vector2.down;
    public static Vector3 left => Vector2.left;
    public static Vector3 right => Vector2.right;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public enum Color { blue, green, red, yellow }

public static class Debug
{
    public static void DrawRay(Vector3 start, Vector3 direction, Color color) { }
}

public static class Application
{
    public static event Action quitting;
    public static void Quit() => quitting?.Invoke();
}

public class GameObject
{
    public string name;
    public int layer;
    public Transform transform;
    internal List<Component> components = [];

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
    public void Translate(Vector3 translation) => position += translation;
}

public class MonoBehaviour : Component
{
    internal bool started;
}

// a 1x1 box centred on its object
public class Collider2D : Component { }

public struct RaycastHit2D
{
    public Collider2D collider;
    public Transform transform => collider?.transform;
}

public static class LayerMask
{
    // with no project settings, each new name gets the next number
    static List<string> layers = ["Default"];

    public static int NameToLayer(string name)
    {
        if (!layers.Contains(name)) layers.Add(name);
        return layers.IndexOf(name);
    }

    public static int GetMask(params string[] names) => names.Aggregate(0, (mask, name) => mask | 1 << NameToLayer(name));
}

public static class Physics2D
{
    // the nearest box in the mask that a ray along an axis meets, from where it starts
    public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
    {
        var hit = new RaycastHit2D();
        foreach (var box in Engine.objects.Where(o => (layerMask >> o.layer & 1) == 1).Select(o => o.GetComponent<Collider2D>()).OfType<Collider2D>())
        {
            float dx = box.transform.position.x - origin.x, dy = box.transform.position.y - origin.y;
            float along = dx * direction.x + dy * direction.y, enter = Math.Max(0, along - 0.5f);
            if (Math.Abs(dx * direction.y - dy * direction.x) <= 0.5f && along >= -0.5f && enter <= distance)
            {
                distance = enter;
                hit.collider = box;
            }
        }
        return hit;
    }
}

// the host's part: the build order, the scene's objects and a frame
public static class Engine
{
    public static Action[] scenes;
    public static List<GameObject> objects = [];
    internal static int active;

    // a scene loaded in the frame ends it
    public static void Frame()
    {
        var scene = objects;
        foreach (var b in scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList().TakeWhile(b => objects == scene))
        {
            if (!b.started) Call(b, "Start");
            b.started = true;
            Call(b, "Update");
        }
    }

    static void Call(object b, string method) => b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, null);
}
