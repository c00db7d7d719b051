/*
 * Drives the example through Program.Step and checks the status text, where the "=N:" prefix is
 * the vibration count and the rest lists visible objects. The constructor resets the shared static
 * state: vibrations, then a scene reload that also drops waiting coroutines.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneTests
{
    public SceneTests()
    {
        Handheld.vibrations = 0;
        SceneManager.build = Program.Build;
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Aggregate ignores the running status, so the lines run in order and only the last status is
    /// returned.
    /// </summary>
    static string Run(params string[] lines) => lines.Aggregate("", (status, line) => Program.Step(line));

    [Fact]
    public void OpeningAndRestart()
    {
        // The time before the colon differs between runs, so only the object list is compared.
        var opening = Run("0").Split(':')[1];
        Assert.DoesNotContain("Endimg", opening);
        Assert.EndsWith(opening, Run("av_start", "restart"));
    }

    [Fact]
    public void StartButtonShowsBikeStartWhenIntroEnds()
    {
        Assert.Contains("=0: bike_start skip next_invsbl blink_audio* ", Run("av_start", "10"));
    }

    [Fact]
    public void RideVibratesTwiceThenPlaysClosingClip()
    {
        Assert.EndsWith("=1: skip next_invsbl blink_audio endScreen_audio Video2* Video3", Run("av_start", "10", "bike_start"));
        Assert.EndsWith("=2: skip next next_invsbl blink_audio endScreen_audio* Video3*", Run("90"));
        Assert.Equal(-1300, GameObject.Find("next_invsbl").transform.position.x);
    }

    [Fact]
    public void SkipJumpsToTheClosingClip()
    {
        Assert.Contains("=2: next ", Run("av_start", "10", "bike_start", "skip", "30"));
    }

    [Fact]
    public void NextShowsEndImageThenButtons()
    {
        Assert.EndsWith(": skip Endimg blink_audio endScreen_audio*", Run("av_start", "10", "bike_start", "90", "Next_btn", "3"));
        Assert.Contains("Endimg restart exit", Run("1"));
    }

    [Fact]
    public void ExitQuits()
    {
        var quit = false;
        Application.quitting += () => quit = true;
        // Main is not run in tests, so quitting here does not exit the process.
        Run("Exit");
        Assert.True(quit);
    }
}
