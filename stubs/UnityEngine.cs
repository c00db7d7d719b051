// Stand-in for the Unity engine: the members that src/ calls, and Time.Advance for the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z);

public class Transform
{
    public Vector3 localScale = new(1, 1, 1), position;
    public void Translate(float x, float y, float z) => position = new(position.x + x, position.y + y, position.z + z);
}

public class GameObject
{
    public static List<GameObject> scene = new();
    public string name;
    public bool activeSelf = true;
    public Transform transform = new();
    public object component;
    public GameObject(string name, object component = null) { this.name = name; this.component = component; scene.Add(this); }
    public static GameObject Find(string name) => scene.Find(o => o.activeSelf && o.name == name);
    public void SetActive(bool value) => activeSelf = value;
    /// <summary>
    /// A component of another type throws InvalidCastException here, while Unity's GetComponent
    /// gives null.
    /// </summary>
    public T GetComponent<T>() => (T)component;
}

public class MonoBehaviour
{
    public void StartCoroutine(IEnumerator routine) => Time.Resume(routine);
}

public record WaitForSeconds(float seconds);

public class AudioSource
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public static class Handheld
{
    public static int vibrations;
    public static void Vibrate() => vibrations++;
}

public static class Application
{
    public static event Action quitting;
    public static void Quit() => quitting?.Invoke();
}

public static class Time
{
    public static float time;
    public static List<(float at, IEnumerator routine)> waiting = new();
    public static void Resume(IEnumerator routine)
    {
        // Only WaitForSeconds yields work here; yield return null or another instruction fails,
        // while Unity accepts them.
        if (routine.MoveNext()) waiting.Add((time + ((WaitForSeconds)routine.Current).seconds, routine));
    }
    public static void Advance(float seconds)
    {
        time += seconds;
        foreach (var clip in GameObject.scene.Where(o => o.activeSelf).Select(o => o.component as Video.VideoPlayer).Where(v => v?.isPlaying == true).ToList()) clip.Advance(seconds);
        foreach (var w in waiting.Where(w => w.at <= time).ToList()) { waiting.Remove(w); Resume(w.routine); }
    }
}
