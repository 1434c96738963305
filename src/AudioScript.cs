/*
 * Plays the game's music and sound effects through two sources: Music_Source carries the looping
 * menu track, while Sound_Source plays the button, loading and completion clips as one-shots over
 * it without replacing it. The sources and clips are public fields that must be set before any
 * method is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AudioScript : MonoBehaviour {

    public AudioSource Music_Source, Sound_Source;

    public AudioClip Menu_Music, Button_Click_Sound, Loading_Sound, Complete_Sound;

    /// <summary>
    /// -1 starts the menu music looping, -2 stops the music.
    /// </summary>
    public void playMusic(int x)
    {
        // Any other value of x does nothing.
        if (x == -1)
        {
            Music_Source.clip = Menu_Music;
            Music_Source.loop = true;
            Music_Source.Play();
        }
        if (x == -2)
        {
            Music_Source.Stop();
        }
    }

    public void playButtonClickSound()
    {
        Sound_Source.PlayOneShot(Button_Click_Sound);
    }

    public void playLoadingSound()
    {
        Sound_Source.PlayOneShot(Loading_Sound);
    }

    public void playCompleteSound()
    {
        Sound_Source.PlayOneShot(Complete_Sound);
    }
}
