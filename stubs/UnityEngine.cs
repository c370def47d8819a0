// Stands in for Unity: prints what would be shown or heard, and plays frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public struct Vector3
{
    public float x, y, z;
    public static Vector3 zero, up = new Vector3(0, 1, 0);

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    /// <summary>
    /// A zero vector gives NaN here, where Unity returns zero.
    /// </summary>
    public Vector3 normalized => this * (1 / MathF.Sqrt(x * x + y * y + z * z));

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
    /// <summary>
    /// Unlike Unity, t is not clamped to 0–1.
    /// </summary>
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
}

public static class Time
{
    public static float time, deltaTime;
}

public static class Screen
{
    public const int width = 800, height = 600;
}

public class Transform
{
    public Vector3 position, localPosition;
}

public class GameObject
{
    public string name;
    public Transform transform = new();

    public GameObject(string name) => this.name = name;

    /// <summary>
    /// Only prints; Update keeps running on hidden objects, unlike Unity.
    /// </summary>
    public void SetActive(bool value) => Console.WriteLine(name + (value ? " shown" : " hidden"));

    public T AddComponent<T>(params object[] fields) where T : Component, new()
    {
        T component = new T { gameObject = this };
        for (int i = 0; i < fields.Length; i += 2)
            typeof(T).GetField((string)fields[i], Component.members).SetValue(component, fields[i + 1]);
        component.Call("Awake");
        PlayerLoop.components.Add(component);
        return component;
    }
}

public class Component
{
    internal const BindingFlags members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    internal void Call(string method) => GetType().GetMethod(method, members)?.Invoke(this, null);

    public static implicit operator bool(Component component) => component != null;
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// Yielded values are ignored, so each frame advances the routine one step, whatever Unity wait
    /// it yields.
    /// </summary>
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            PlayerLoop.routines.Add(routine);
    }
}

public class AudioSource : Component
{
    public void Play() => Console.WriteLine(gameObject.name);
}

// Orthographic along z, 50 pixels a unit, centred on the camera.
public class Camera : Component
{
    public Vector3 WorldToScreenPoint(Vector3 point)
    {
        Vector3 offset = point - transform.position;
        return new Vector3(offset.x * 50 + Screen.width / 2, offset.y * 50 + Screen.height / 2, offset.z);
    }
}

public static class PlayerLoop
{
    internal static List<Component> components = new();
    internal static List<IEnumerator> routines = new();

    public static void Frame(float deltaTime)
    {
        Time.time += Time.deltaTime = deltaTime;
        foreach (Component component in components)
            component.Call("Update");
        routines.RemoveAll(routine => !routine.MoveNext());
    }
}
