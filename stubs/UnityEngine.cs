// A plain stand-in for the Unity engine: what the scripts call, and Engine.Frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 forward => new(0f, 0f, 1f);
    public static Vector3 right => new(1f, 0f, 0f);
    public static Vector3 up => new(0f, 1f, 0f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a) => a * -1f;
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}

public struct Quaternion
{
    /// <summary>
    /// Ignores its angles and returns a default quaternion, unlike Unity, which builds the rotation
    /// from them.
    /// </summary>
    public static Quaternion Euler(float x, float y, float z) => new();
}

public static class Mathf
{
    public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
}

public static class Time
{
    public static float deltaTime;
}

public enum KeyCode { W, A, S, D, Space }

public static class Input
{
    public static HashSet<KeyCode> held = new();

    public static bool GetKey(KeyCode key) => held.Contains(key);
}

public static class Random
{
    static System.Random random = new();

    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Application
{
    public static bool isPlaying = true;

    public static void Quit() => isPlaying = false;
}

public class GameObject
{
    public static List<GameObject> scene = new();
    public string name;
    public Transform transform;
    public List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class Transform : Component
{
    public Vector3 position, localScale;
}

public class Rigidbody : Component
{
    public Vector3 velocity;

    public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;

    /// <summary>
    /// Does nothing in this stub, unlike Unity, which spins the body.
    /// </summary>
    public void AddTorque(Vector3 torque) { }
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// Makes a new object with only a Transform at the given position and ignores the rotation,
    /// unlike Unity, which copies the original's components.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new(original.name + "(Clone)") { transform = { position = position } };

    public static void print(object message) => Console.WriteLine(message);

    public void InvokeRepeating(string methodName, float time, float repeatRate)
    {
        Engine.invokes.Add(() =>
        {
            for (; time <= 0f; time += repeatRate)
            {
                Send(methodName);
            }
            time -= Time.deltaTime;
        });
    }

    internal void Send(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(this, null);
}

public static class Engine
{
    public static List<Action> invokes = new();
    static HashSet<MonoBehaviour> started = new();

    public static void Frame(float dt)
    {
        Time.deltaTime = dt;
        List<Component> components = GameObject.scene.SelectMany(g => g.components).ToList();
        List<MonoBehaviour> behaviours = components.OfType<MonoBehaviour>().ToList();
        behaviours.Where(started.Add).ToList().ForEach(b => b.Send("Start"));
        behaviours.ForEach(b => b.Send("FixedUpdate"));
        foreach (Rigidbody body in components.OfType<Rigidbody>())
        {
            body.transform.position += body.velocity * dt;
        }
        behaviours.ForEach(b => b.Send("Update"));
        invokes.ForEach(invoke => invoke());
    }
}
