// A stand-in for the Unity engine: only what the game and its host call, with no physics.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static readonly Vector2 zero = new(0, 0), left = new(-1, 0), right = new(1, 0);
    public static Vector2 operator *(Vector2 v, float d) => new(v.x * d, v.y * d);
    public override string ToString() => $"({x}, {y})";
}

public class Object
{
    internal static List<MonoBehaviour> objects = new();
    public static T FindObjectOfType<T>() => objects.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Removes at once, unlike Unity, which destroys after the current Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => objects.RemoveAll(b => b.gameObject == obj);
}

public class GameObject
{
    public string tag;
    public Transform transform = new();
    public bool CompareTag(string tag) => this.tag == tag;
    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T behaviour = new T { gameObject = this };
        Object.objects.Add(behaviour);
        return behaviour;
    }
}

public class MonoBehaviour : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public void SendMessage(string methodName, object value = null)
    {
        // Calls only this component and ignores a missing method, while Unity calls every script
        // on the object and reports a missing receiver.
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(this, value == null ? null : new[] { value });
    }
}

public class Transform
{
    public Vector2 position;
    public Transform parent;
    public int childCount => Object.objects.Count(b => b.transform.parent == this);
}

public class Rigidbody2D
{
    public Vector2 velocity;
    public void AddForce(Vector2 force) => velocity = new(velocity.x + force.x, velocity.y + force.y);
}

public record Collision2D(GameObject gameObject);

public static class Random
{
    static System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Input
{
    public static float Horizontal;
    public static float GetAxisRaw(string axisName) => axisName == "Horizontal" ? Horizontal : 0;
}

public static class Time
{
    public static float deltaTime = 0.02f;
}
