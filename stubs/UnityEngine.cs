// A stand-in for the Unity engine: the members that src/ calls and a host needs. No physics, no rendering.
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Color { public static Color yellow; }

public static class Debug
{
    /// <summary>
    /// Draws nothing here, unlike Unity, which shows the line in the Scene view.
    /// </summary>
    public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
}

public class GameObject
{
    public static List<GameObject> all = new List<GameObject>();
    readonly List<Component> components = new List<Component>();
    public string name, tag;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    public static GameObject Find(string name) => all.Find(o => o.name == name);

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // Calls the method of that name, private or not, on each component.
    public void SendMessage(string method, params object[] args)
    {
        // Every component is tried, and one without the method is skipped silently; Unity calls
        // MonoBehaviours only, and by default logs an error when none receives the message.
        foreach (var c in components)
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string name => gameObject.name;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
}

public class MonoBehaviour : Component { }

public class Rigidbody : Component
{
    public Vector3 velocity;
    public bool isKinematic;
}

// A unit box around its object's position.
public class Collider : Component { }

public struct Ray
{
    public Vector3 origin, direction;
}

public struct RaycastHit
{
    public Collider collider;
    public Transform transform => collider.transform;
}

public static class Physics
{
    // Hits the nearest collider's unit box that the ray crosses (a slab test).
    public static bool Raycast(Ray ray, out RaycastHit hit)
    {
        hit = new RaycastHit();
        float nearest = float.PositiveInfinity;
        foreach (var c in GameObject.all.Select(g => g.GetComponent<Collider>()).OfType<Collider>())
        {
            Vector3 p = c.transform.position - ray.origin, d = ray.direction;
            float enter = 0, exit = float.PositiveInfinity;
            foreach (var (a, b) in new[] { (p.x, d.x), (p.y, d.y), (p.z, d.z) })
            {
                enter = Math.Max(enter, Math.Min((a - 0.5f) / b, (a + 0.5f) / b));
                exit = Math.Min(exit, Math.Max((a - 0.5f) / b, (a + 0.5f) / b));
            }
            if (enter <= exit && enter < nearest)
            {
                nearest = enter;
                hit.collider = c;
            }
        }
        return hit.collider != null;
    }
}

// An orthographic camera at z = -10 looking along z; 100 pixels to a unit.
public class Camera : Component
{
    public static Camera main;
    public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(p.x / 100f, p.y / 100f, p.z - 10f);
    public Ray ScreenPointToRay(Vector3 p) => new Ray { origin = ScreenToWorldPoint(p), direction = new Vector3(0, 0, 1) };
}

public enum TouchPhase { Began, Moved, Ended, Canceled }

public struct Touch
{
    public TouchPhase phase;
    public Vector3 position;
}

public static class Input
{
    // Filled by the host each frame.
    public static List<Touch> touches = new List<Touch>();
    public static int touchCount => touches.Count;
    public static Touch GetTouch(int index) => touches[index];
}

public static class Application
{
    public static event Action quitting;
    /// <summary>
    /// Only raises quitting and returns, unlike a Unity player, which then closes.
    /// </summary>
    public static void Quit() => quitting?.Invoke();
}
