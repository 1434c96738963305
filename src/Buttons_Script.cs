/*
 * Drives the in-game UI buttons. Start fetches the shared AudioScript from the object named
 * Script_Holder and hides the pause panel, and each handler plays a click through Wait_For_Sound
 * before acting. Pausing freezes play through Time.timeScale and mutes through
 * AudioListener.volume, and both are global. Resume restores both, while Reload and OK restore
 * only the time scale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Buttons_Script : MonoBehaviour
{

    public GameObject Pause_Panel, SmallCanvas;

    public AudioScript Audio_Object;


    void Start()
    {
        AudioListener.volume = 1;
        Audio_Object = GameObject.Find("Script_Holder").GetComponent<AudioScript> ();
		Audio_Object.playLoadingSound ();
        Pause_Panel.SetActive(false);
	}
	
    public void Reload_Pressed()
    {
		StartCoroutine ("Wait_For_Sound");
        Pause_Panel.SetActive(false);
        Application.LoadLevel(Application.loadedLevel);
        // The time scale persists across scene loads, so without this line the reloaded level
        // would open frozen at 0.
        Time.timeScale = 1;
    }

    public void Home_Pressed()
    {
		StartCoroutine ("Wait_For_Sound");
        SceneManager.LoadScene("Main_Menu_Scene");
    }

    public void Quit_Pressed()
    {
        StartCoroutine("Wait_For_Sound");
        Application.Quit();
    }

    public void Paused_Pressed()
    {
		StartCoroutine (Wait_For_Sound ());
        Pause_Panel.SetActive(true);
        SmallCanvas.SetActive(false);
        Time.timeScale = 0f;
        AudioListener.volume = 0;
        AdsControllerScript.instance.levelSelectinAds();
    }
    public void Resume_Pressed()
    {
        StartCoroutine("Wait_For_Sound");
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Pause_Panel.SetActive(false);
        SmallCanvas.SetActive(true);
    }
    public void OK_Pressed()
    {
        StartCoroutine("Wait_For_Sound");
        Time.timeScale = 1;
    }

    public void Nex_Level_Pressed()
    {
        StartCoroutine("Wait_For_Sound");

        Application.LoadLevel("Level_Selection_Scene");
    }

    public void More_Games_Pressed()
    {
        StartCoroutine("Wait_For_Sound");
        Application.OpenURL(StaticVariables.moregames_url);
    }
	/// <summary>
	/// The click plays as soon as the coroutine starts, but the half-second wait holds back nothing
	/// in the callers, which continue at once.
	/// </summary>
	IEnumerator Wait_For_Sound()
	{
		Audio_Object.playButtonClickSound ();
		yield return new WaitForSeconds (.5f);
	}
}
