// Stand-in for the Unity engine, which is not rebuilt: the host's frame loop, Invoke timers and
// coroutines, and the engine's static services, with only the members that are called.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    internal static List<GameObject> scene = new();
    static List<(MonoBehaviour owner, float due, Action run)> timers = new();
    static float time;

    // Frames of 0.02 real seconds; game time advances by Time.deltaTime, which follows Time.timeScale.
    public static void Run(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / 0.02f); frame++)
        {
            Time.deltaTime = 0.02f * Time.timeScale;
            time += Time.deltaTime;
            foreach (var behaviour in Running().Where(b => !b.started))
            {
                behaviour.started = true;
                foreach (var method in new[] { "Start", "Main" })
                    if (Call(behaviour, method) is IEnumerator routine)
                        behaviour.StartCoroutine(routine);
            }
            foreach (var method in new[] { "FixedUpdate", "Update" })
                foreach (var behaviour in Running())
                    Call(behaviour, method);
            foreach (var timer in timers.Where(t => t.due <= time).OrderBy(t => t.due).ToList())
            {
                timers.Remove(timer);
                if (timer.owner.alive)
                    timer.run();
            }
        }
    }

    public static void Reset()
    {
        scene.Clear();
        timers.Clear();
        time = 0;
        Time.timeScale = 1;
        PlayerPrefs.values.Clear();
    }

    static MonoBehaviour[] Running() =>
        scene.Where(g => g.active).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToArray();

    internal static object Call(object target, string methodName, params object[] args) =>
        target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(target, args);

    internal static void After(MonoBehaviour owner, float seconds, Action run) => timers.Add((owner, time + seconds, run));

    internal static void Step(MonoBehaviour owner, IEnumerator routine)
    {
        if (routine.MoveNext())
            After(owner, (routine.Current as WaitForSeconds)?.seconds ?? 0, () => Step(owner, routine));
    }
}

public static class Time
{
    public static float timeScale = 1;
    public static float deltaTime;
}

public static class Random
{
    static readonly System.Random dice = new();

    /// <summary>
    /// NextDouble stays below 1, so this never returns max, while Unity's float Range can return
    /// max.
    /// </summary>
    public static float Range(float min, float max) => min + (float)dice.NextDouble() * (max - min);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
    internal static Dictionary<string, int> values = new();

    public static int GetInt(string key) => values.GetValueOrDefault(key);

    public static void SetInt(string key, int value) => values[key] = value;

    public static bool HasKey(string key) => values.ContainsKey(key);
}

public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

public static class Application
{
    // Stands for the device's network; the host or a test sets it.
    public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    public static string loadedLevelName;

    /// <summary>
    /// Records the index as text, where Unity's loadedLevelName gives the scene's name.
    /// </summary>
    public static void LoadLevel(int index) => LoadLevel(index.ToString());

    // There are no scene files: the scene is unloaded and the level recorded.
    public static void LoadLevel(string name)
    {
        Engine.scene.Clear();
        loadedLevelName = name;
    }
}
