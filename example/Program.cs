// Example standing in for the Unity player: builds scene 0, lets typed seconds pass, presses typed buttons.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

/// <summary>
/// Acts as the player loop: each input line goes through Step, which applies it to the single
/// scene_one instance and returns a status line.
/// </summary>
public static class Program
{
    static scene_one script;

    public static void Build(int index)
    {
        foreach (var name in "intro av_start bike_start skip next next_invsbl Endimg restart exit".Split(' ')) new GameObject(name);
        // A zero x scale keeps an object out of the status line, so these four start hidden.
        foreach (var name in "bike_start next restart exit".Split(' ')) GameObject.Find(name).transform.localScale = new Vector3(0, 0, 0);
        new GameObject("blink_audio", new AudioSource());
        new GameObject("endScreen_audio", new AudioSource());
        // Clip lengths in seconds; Time.Advance stops a clip at its length and raises
        // loopPointReached.
        foreach (var (name, length) in new[] { ("Video1", 10), ("Video2", 90), ("Video3", 5) }) new GameObject(name, new VideoPlayer { length = length });
        script = new scene_one();
        // Start is non-public, so reflection calls it once the objects above exist.
        typeof(scene_one).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, null);
    }

    public static string Step(string line)
    {
        try
        {
            // A number advances the clock; any other text names a public scene_one method, and an
            // unknown name ends in an exception whose type name is printed before the status.
            if (float.TryParse(line, out var seconds)) Time.Advance(seconds); else typeof(scene_one).GetMethod(line).Invoke(script, null);
        }
        catch (Exception e) { Console.Write((e.InnerException ?? e).GetType().Name + " | "); }
        // Visible active objects in scene order; a star marks a playing component, and dynamic
        // lets AudioSource and VideoPlayer share the check.
        return $"{Time.time}s vibrations={Handheld.vibrations}: " + string.Join(" ", GameObject.scene.Where(o => o.activeSelf && o.transform.localScale.x != 0)
            .Select(o => o.name + (((dynamic)o.component)?.isPlaying == true ? "*" : "")));
    }

    static void Main()
    {
        Application.quitting += () => Environment.Exit(0);
        // LoadScene calls back into Build, so this must be set before the first load.
        SceneManager.build = Build;
        SceneManager.LoadScene(0);
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Step(line));
    }
}
