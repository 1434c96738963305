/*
 * Runs the main menu. It shows a banner ad and starts the music and menu ads. It also answers the
 * play, rate, more games and privacy policy buttons, and each of these first plays a click through
 * Sound_Play_Method.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Main_Menu_Script : MonoBehaviour {

    public AudioScript audio_Obj;

    private void Awake()
    {
		AdmobScript.BannerTL ();
    }

    void Start () {
		AdmobScript.BannerTL ();
        AudioListener.volume = 1;
        audio_Obj = GameObject.Find("Script_Holder").GetComponent<AudioScript>();
        audio_Obj.playMusic(-1);
		AdsControllerScript.instance.SwitcMainmenuAds ();
    }
	
	
       
    public void Play_Button_Pressed()
    {
        StartCoroutine("Sound_Play_Method");

        SceneManager.LoadScene("Level_Selection_Scene");


    }

    public void Rate_Us_Pressed()
    {
        StartCoroutine("Sound_Play_Method");
        Application.OpenURL(StaticVariables.rateurls);
    }
    
    public void More_Games_Pressed()
    {
        StartCoroutine("Sound_Play_Method");
        Application.OpenURL(StaticVariables.moregames_url);
    }

    public void Privacy_Policy_Pressed()
    {
        StartCoroutine("Sound_Play_Method");
        Application.OpenURL("http://www.game-studio.example/privacy-policy/");
    }
    /// <summary>
    /// The click plays as the coroutine starts, but the half-second wait does not delay the scene
    /// load or URL opening that follows in the caller.
    /// </summary>
    IEnumerator Sound_Play_Method()
    {
        audio_Obj.playButtonClickSound();
        yield return new WaitForSeconds(.5f);
    }
}
