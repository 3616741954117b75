// A plain stand-in for the Unity engine, which these machines lack: only what the scripts call, not Unity itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { V, P, Q }

public class Object {
    /// <summary>
    /// This only checks for null; Unity's operator also gives false for a destroyed object.
    /// </summary>
    public static implicit operator bool (Object o) => o is not null;
}

public class GameObject : Object {
    internal readonly List<Component> components = new ();
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }

    public GameObject () {
        transform = AddComponent<Transform> ();
    }

    /// <summary>
    /// Awake and OnEnable run at once even when the object is inactive, whereas Unity waits until
    /// the object is activated.
    /// </summary>
    public T AddComponent<T> () where T : Component, new () {
        var component = new T { gameObject = this };
        components.Add (component);
        (component as MonoBehaviour)?.Send ("Awake");
        (component as MonoBehaviour)?.Send ("OnEnable");
        return component;
    }

    /// <summary>
    /// Deactivating sends no OnDisable here, unlike Unity.
    /// </summary>
    public void SetActive (bool value) {
        bool enabled = value && !activeSelf;
        activeSelf = value;
        if (enabled) components.OfType<MonoBehaviour> ().ToList ().ForEach (b => b.Send ("OnEnable"));
    }
}

public class Component : Object {
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T> () => gameObject.components.OfType<T> ().FirstOrDefault ();
    public Component GetComponentInChildren (Type type) =>
        transform.Tree ().SelectMany (t => t.gameObject.components).FirstOrDefault (type.IsInstanceOfType);
}

public class Transform : Component {
    readonly List<Transform> children = new ();
    /// <summary>
    /// The old parent keeps the child here, unlike Unity, which moves it.
    /// </summary>
    public void SetParent (Transform parent) => parent.children.Add (this);
    internal IEnumerable<Transform> Tree () => children.SelectMany (child => child.Tree ()).Prepend (this);
}

public class MonoBehaviour : Component {
    readonly List<(string method, float due)> invokes = new ();
    internal bool started;

    public static void print (object message) => Console.WriteLine (message);
    public void Invoke (string methodName, float time) => invokes.Add ((methodName, PlayerLoop.time + time));
    public void CancelInvoke () => invokes.Clear ();
    public bool IsInvoking () => invokes.Count > 0;

    // Unity calls its messages by name, private or not.
    internal void Send (string method) =>
        GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);

    internal void RunDueInvokes () {
        foreach (var invoke in invokes.Where (i => i.due <= PlayerLoop.time).ToList ()) {
            if (invokes.Remove (invoke)) Send (invoke.method);
        }
    }
}

public static class Input {
    internal static string[] held = { }, previous = { };
    public static bool GetKey (KeyCode key) => GetButton (key.ToString ());
    public static bool GetKeyDown (KeyCode key) => GetButtonDown (key.ToString ());
    public static bool GetButton (string buttonName) => held.Contains (buttonName);
    public static bool GetButtonDown (string buttonName) => GetButton (buttonName) && !previous.Contains (buttonName);
}

/// <summary>
/// Values live only in memory for the run, unlike Unity, which saves them.
/// </summary>
public static class PlayerPrefs {
    static readonly Dictionary<string, int> ints = new ();
    public static int GetInt (string key, int defaultValue) => ints.GetValueOrDefault (key, defaultValue);
    public static void SetInt (string key, int value) => ints[key] = value;
}

// Plays one frame of the scene under these roots, with these keys and buttons held.
public static class PlayerLoop {
    internal static float time;

    public static void Frame (IEnumerable<Component> scene, float seconds, params string[] held) {
        time += seconds;
        Input.previous = Input.held;
        Input.held = held;
        var behaviours = scene.SelectMany (root => root.transform.Tree ()).Where (t => t.gameObject.activeSelf)
            .SelectMany (t => t.gameObject.components.OfType<MonoBehaviour> ()).ToList ();
        foreach (var behaviour in behaviours.Where (b => !b.started)) {
            behaviour.started = true;
            behaviour.Send ("Start");
        }
        foreach (var behaviour in behaviours) behaviour.Send ("Update");
        foreach (var behaviour in behaviours) behaviour.RunDueInvokes ();
    }
}
