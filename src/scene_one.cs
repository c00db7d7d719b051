/*
 * Plays three videos in sequence. UI objects are shown by scaling them from zero to one and hidden
 * by deactivating them. Start caches the players and audio sources and prepares the first video.
 * The button handlers av_start, bike_start and Next_btn move the sequence forward, and the
 * loopPointReached handlers reveal the next button when a video ends. Each step prepares the
 * following video before it is played.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class scene_one : MonoBehaviour
{
    public VideoPlayer av_video1;
    public VideoPlayer av_video2;
    public VideoPlayer av_video3;
    public AudioSource blink_audio;
    public AudioSource endScreen_audio;


    void Start()
    {
        // GameObject.Find returns only active objects, so these lookups must run before later
        // steps deactivate Video1, Video2 or Video3.
        blink_audio = GameObject.Find("blink_audio").GetComponent<AudioSource>();
        endScreen_audio = GameObject.Find("endScreen_audio").GetComponent<AudioSource>();

        av_video1 = GameObject.Find("Video1").GetComponent<VideoPlayer>();
        av_video2 = GameObject.Find("Video2").GetComponent<VideoPlayer>();
        av_video3 = GameObject.Find("Video3").GetComponent<VideoPlayer>();

        av_video1.Prepare();

        // Zero scale hides the end image but keeps it active, so Next_btn can still find it.
        GameObject.Find("Endimg").transform.localScale = new Vector3(0, 0, 0);

    }

    public void av_start()
    {
       
        GameObject.Find("intro").SetActive(false);
        GameObject.Find("av_start").SetActive(false);

        av_video1.Play();
        av_video2.Prepare();

        // When video1 ends, av_video1_Over plays the blink sound and reveals the bike_start
        // button.
        av_video1.loopPointReached += av_video1_Over;
     
    }

    private void av_video1_Over(VideoPlayer vp)
    {
        blink_audio.Play();

        GameObject.Find("bike_start").transform.localScale = new Vector3(1, 1, 1);

    }

    public void bike_start()
    {
        blink_audio.Stop();
        GameObject.Find("bike_start").SetActive(false);
        GameObject.Find("Video1").SetActive(false);

        av_video2.frame = 1;
        av_video2.Play();
        // Vibrates now, and again two seconds later through the coroutine.
        Handheld.Vibrate();
        StartCoroutine(vibration_stat_delay());
       
        av_video3.Prepare();

        av_video2.loopPointReached += av_video2_Over;

    }

    IEnumerator vibration_stat_delay()
    {
        yield return new WaitForSeconds(2);
        Handheld.Vibrate();
    }

    void av_video2_Over(VideoPlayer vp)
    {
        GameObject.Find("Video2").SetActive(false);
        endScreen_audio.Play();

        av_video3.frame = 1;
        av_video3.Play();
        GameObject.Find("next").transform.localScale = new Vector3(1, 1, 1);
        GameObject.Find("next_invsbl").transform.Translate(-1300f, 0, 0);
    }



    public void Next_btn()
    {
        GameObject.Find("Video3").SetActive(false);
        GameObject.Find("next").SetActive(false);
        GameObject.Find("next_invsbl").SetActive(false);

        GameObject.Find("Endimg").transform.localScale = new Vector3(1, 1, 1);

        // The restart and exit buttons appear four seconds after the end image.
        StartCoroutine(btn_appear_delay());

    }

    IEnumerator btn_appear_delay()
    {
        yield return new WaitForSeconds(4);

        GameObject.Find("restart").transform.localScale = new Vector3(1, 1, 1);
        GameObject.Find("exit").transform.localScale = new Vector3(1, 1, 1);

    }

    public void skip()
    {
        // Seeks video2 to the 60-second mark.
        av_video2.time = 60;
        GameObject.Find("skip").SetActive(false);
    }

    public void Exit()
    {
        Application.Quit();
    }

    public void restart()
    {
        // Reloads the scene at build index 0.
        SceneManager.LoadScene(0);
    }

}
