// Stand-in for the Unity engine: only what the scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Only a null check here; Unity's operator also returns false for a destroyed object.
    /// </summary>
    public static implicit operator bool (Object exists)
    {
        return exists != null;
    }
}

public struct Vector3
{
    public float x, y, z;
}

public class Transform
{
    public Vector3 localScale = new Vector3 { x = 1, y = 1, z = 1 };
}

public class Collision
{
    public GameObject gameObject;
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public Transform transform = new Transform ();
    List<MonoBehaviour> components = new List<MonoBehaviour> ();

    public bool CompareTag (string tag)
    {
        return this.tag == tag;
    }

    public T AddComponent<T> () where T : MonoBehaviour, new ()
    {
        T component = new T ();
        component.gameObject = this;
        components.Add (component);
        MonoBehaviour.scene.Add (component);
        return component;
    }

    /// <summary>
    /// Components without the method are skipped silently here, whereas Unity's SendMessage by
    /// default logs an error when nothing receives it.
    /// </summary>
    public void SendMessage (string methodName, object value)
    {
        foreach (MonoBehaviour component in components)
            component.Call (methodName, value);
    }
}

public class MonoBehaviour : Object
{
    // The live components; the host clears it to load a scene.
    public static List<MonoBehaviour> scene = new List<MonoBehaviour> ();
    public GameObject gameObject;
    bool started;
    List<(float, string)> invokes = new List<(float, string)> ();

    public static void print (object message)
    {
        Debug.Log (message);
    }

    public void Invoke (string methodName, float time)
    {
        invokes.Add ((Time.time + time, methodName));
    }

    internal void Call (string methodName, params object[] args)
    {
        GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, args);
    }

    // One frame, for the host: game time moves on by seconds times Time.timeScale.
    public static void Frame (float seconds)
    {
        Time.time += seconds * Time.timeScale;
        foreach (MonoBehaviour component in scene.ToArray ()) {
            // A component gets only Start in its first frame here; Unity also runs Update in that
            // same frame.
            component.Call (component.started ? "Update" : "Start");
            component.started = true;
            foreach (var due in component.invokes.ToArray ()) {
                if (due.Item1 <= Time.time) {
                    component.invokes.Remove (due);
                    component.Call (due.Item2);
                }
            }
        }
    }
}

public static class Time
{
    public static float timeScale = 1, time;
}

public static class Debug
{
    public static void Log (object message)
    {
        Console.WriteLine (message);
    }

    public static void LogError (object message)
    {
        Console.Error.WriteLine (message);
    }
}

public static class PlayerPrefs
{
    static Dictionary<string, int> ints = new Dictionary<string, int> ();

    public static int GetInt (string key)
    {
        return ints.GetValueOrDefault (key);
    }

    public static void SetInt (string key, int value)
    {
        ints[key] = value;
    }
}

public static class Application
{
    public static string loadedLevelName = "";
}
