/*
 * Runs the level selection screen. Start clamps the saved Level_To_Load progress at both ends to
 * the range 1 to 10, then hides that many locks and enables that many buttons. Pressing a level
 * stores its number in StaticVariables.MaxLevels and starts a loading bar. Update fills the bar
 * each frame and loads the gameplay scene once it is full.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level_Selection_Script : MonoBehaviour {

    public AudioScript audio_Obj;

    public GameObject[] Level_Buttons;

    public GameObject[] Locks;

    public GameObject Loading_Image;

    public GameObject Loading_Background;


    public Image Loading_Bar;

    public int LoadLevel_PP_Value;

    bool yes_Load_Level;


    void Start()
    {
        Time.timeScale = 1;

        audio_Obj = GameObject.Find("Script_Holder").GetComponent<AudioScript>();

        audio_Obj.playMusic(-1);

        AudioListener.volume = 1;

        // This is read before the clamping below, so the field can still hold 0 or 11.
        LoadLevel_PP_Value = PlayerPrefs.GetInt("Level_To_Load");

        if (PlayerPrefs.GetInt("Level_To_Load") == 0)
        {
            PlayerPrefs.SetInt("Level_To_Load", 1);
        }
        if (PlayerPrefs.GetInt("Level_To_Load") == 11)
        {
            PlayerPrefs.SetInt("Level_To_Load", 10);
        }

        // With Level_To_Load at 3, locks 0 to 2 are hidden and buttons 0 to 2 are enabled; Locks
        // needs at least that many entries.
        for (int i = 0; i < PlayerPrefs.GetInt("Level_To_Load"); i++)
        {

            if (i < PlayerPrefs.GetInt("Level_To_Load"))
            {
                Locks[i].SetActive(false);
            }
        }

        for (int i = 0; i < Level_Buttons.Length; i++)
        {
            if (i < PlayerPrefs.GetInt("Level_To_Load"))
            {
                Level_Buttons[i].GetComponent<Button>().enabled = true;
            }
            else
            {
                Level_Buttons[i].GetComponent<Button>().enabled = false;
            }
        }

		AdsControllerScript.instance.levelSelectinAds ();
        // The bar must start below 1, or Update would load the game as soon as a level is pressed.
        Loading_Bar.fillAmount = 0f;

        Loading_Image.SetActive(false);





    }

    void Update()
    {
        if (yes_Load_Level)
        {
          
            // The bar grows by 0.01 per frame, so it takes about a hundred frames whatever the
            // frame rate. Unity clamps fillAmount to 1, which lets the exact comparison below be
            // met.
            Loading_Bar.fillAmount = Loading_Bar.fillAmount + .01f;
           
        }
        if (yes_Load_Level && Loading_Bar.fillAmount == 1f)
        {
          
            // The flag is cleared first so the scene load starts only once.
            yes_Load_Level = false;

            StartCoroutine(Move_To_Game_Play());
        }
   }


    public void LoadLevel(int x)
    {

        audio_Obj.playButtonClickSound();

        audio_Obj.playMusic(-2);
        audio_Obj.playLoadingSound();

        Loading_Image.SetActive(true);

        StaticVariables.MaxLevels = x;

        yes_Load_Level = true;

    }

    public void Back_Button_Pressed()
    {
        audio_Obj.playButtonClickSound();

        SceneManager.LoadScene("Main_Menu_Scene");
    }

    IEnumerator Move_To_Game_Play()
    {
        yield return new WaitForSeconds(0.1f);
        SceneManager.LoadScene("Game_Play_Scene");
    }
}
