// Stand-in for the Unity engine, which is not rebuilt: the scene's objects and components, with only
// the members that are called. Physics is not simulated.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// Removes the object at once, while Unity destroys it after the current Update loop.
    /// </summary>
    public static void Destroy(Object obj)
    {
        if (obj is Component component)
            component.gameObject.components.Remove(component);
        else
            foreach (var transform in ((GameObject)obj).GetComponentsInChildren<Transform>())
                Engine.scene.Remove(transform.gameObject);
    }

    public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();

    public static T[] FindObjectsOfType<T>() =>
        Engine.scene.Where(g => g.active).SelectMany(g => g.components.OfType<T>()).ToArray();
}

public class GameObject : Object
{
    internal List<Component> components = new();
    public string tag = "Untagged";
    public Transform transform;
    public bool activeSelf { get; private set; } = true;
    internal bool active => activeSelf && (transform.parent == null || transform.parent.gameObject.active);

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.scene.Add(this);
    }

    public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.active && g.name == name);

    public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.active && g.tag == tag);

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Includes inactive children, unlike Unity's default, which skips them.
    /// </summary>
    public T[] GetComponentsInChildren<T>() =>
        Engine.scene.Where(g => g.IsUnder(this)).SelectMany(g => g.components.OfType<T>()).ToArray();

    bool IsUnder(GameObject ancestor) =>
        this == ancestor || transform.parent != null && transform.parent.gameObject.IsUnder(ancestor);

    // The host sends trigger and collision messages with it.
    public void SendMessage(string methodName, object value)
    {
        // Skips silently when no component has the method, where Unity logs an error by default.
        foreach (var component in components.ToArray())
            Engine.Call(component, methodName, value);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    internal bool alive => gameObject.components.Contains(this) && Engine.scene.Contains(gameObject);

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

    public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
}

public class Transform : Component
{
    /// <summary>
    /// The position is kept apart from the parent's, so moving a parent leaves its children in
    /// place, unlike Unity's world position.
    /// </summary>
    public Vector3 position;
    public Vector3 eulerAngles;
    public Transform parent;

    /// <summary>
    /// Adds the angles without wrapping them, while Unity keeps eulerAngles between 0 and 360.
    /// </summary>
    public void Rotate(Vector3 angles) =>
        eulerAngles = new Vector3(eulerAngles.x + angles.x, eulerAngles.y + angles.y, eulerAngles.z + angles.z);
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal bool started;

    public void Invoke(string methodName, float time) => Engine.After(this, time, () => Engine.Call(this, methodName));

    public void StartCoroutine(System.Collections.IEnumerator routine) => Engine.Step(this, routine);
}

public record WaitForSeconds(float seconds);

public class Rigidbody2D : Component
{
    public Vector2 velocity;
}

public class Collider2D : Behaviour { }

public record Collision2D(Vector2 relativeVelocity);

public class Light : Behaviour { }

public class Camera : Behaviour { }

public class Animator : Behaviour
{
    readonly Dictionary<string, bool> bools = new();

    public void SetBool(string name, bool value) => bools[name] = value;

    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public class AudioClip : Object { }

public class AudioSource : Behaviour
{
    public AudioClip played;

    public void PlayOneShot(AudioClip clip)
    {
        played = clip;
        Debug.Log("sound: " + clip.name);
    }
}

public record struct Vector2(float x, float y)
{
    public float magnitude => (float)Math.Sqrt(x * x + y * y);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
        float part = maxDistanceDelta / (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
        return part >= 1 ? target : new Vector3(current.x + dx * part, current.y + dy * part, current.z + dz * part);
    }
}
