// A stand-in for Unity's engine, with only the members that are called.
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x; this.y = y; this.z = z;
    }

    public static Vector3 up => new Vector3(0f, 1f, 0f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(float d, Vector3 a) => new Vector3(d * a.x, d * a.y, d * a.z);
    public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public static class Mathf
{
    public static float Sqrt(float f) => (float)Math.Sqrt(f);
}

public static class Time
{
    /// <summary>
    /// deltaTime is fixed at 0.02 s here, whereas in Unity it is the varying time of the last
    /// frame.
    /// </summary>
    public static float deltaTime = 0.02f, fixedDeltaTime = 0.02f;
}

public enum KeyCode { Space, UpArrow, DownArrow, RightArrow, LeftArrow }

public static class Input
{
    public static HashSet<KeyCode> held = new(), down = new();

    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => down.Contains(key);
}

public class GameObject
{
    public Transform transform = new();
    public List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName)
    {
        foreach (Component component in components)
        {
            // Only non-public instance methods are found here, while Unity's SendMessage also
            // calls public ones.
            component.GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component { }

public class Transform
{
    public Vector3 position, forward;

    public void LookAt(Transform target)
    {
        Vector3 d = target.position + -1f * position;
        forward = d / Mathf.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
    }
}

public class Rigidbody : Component
{
    public Vector3 velocity;

    // A 1 kg body.
    public void AddForce(Vector3 force)
    {
        velocity = velocity + Time.fixedDeltaTime * force;
    }
}
