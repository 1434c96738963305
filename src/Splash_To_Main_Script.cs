/*
 * Shows the splash scene for three seconds of scaled time, then loads the main menu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Splash_To_Main_Script : MonoBehaviour {

	void Start () {
        StartCoroutine("Move_To_Main_Menu");
	}
	
	
    IEnumerator Move_To_Main_Menu()
    {
        yield return new WaitForSeconds(3);
        SceneManager.LoadScene("Main_Menu_Scene");

    }
}
