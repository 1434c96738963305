/*
 * Moves a cube one unit per key press. When it touches an object tagged Capsule, it plays the
 * completion sound, may unlock the next level and returns to level selection after four seconds.
 * The unlock compares StaticVariables.MaxLevels, the level chosen on the selection screen, with
 * the saved Level_To_Load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Cube_Movement : MonoBehaviour {

    public int cleared_Level = 0;


    public int timer;


    public AudioScript Audio_Object;

    void Start()
    {
        cleared_Level = 0;
        PlayerPrefs.GetInt("Level_To_Load");
        Audio_Object = GameObject.Find("Script_Holder").GetComponent<AudioScript>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.W))
        {
            // Translate defaults to local space, so W moves along the cube's own forward axis.
            gameObject.transform.Translate(Vector3.forward );
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
           transform.Translate(Vector3.back );
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            gameObject.transform.Translate(Vector3.right );
        }
        if (Input.GetKeyDown(KeyCode.A))
        {
            gameObject.transform.Translate(Vector3.left );
        }

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Capsule")
        {
			Audio_Object.playCompleteSound ();
            // Only finishing the highest unlocked level raises the count, so replaying an earlier
            // one leaves it unchanged; for example, saved 3 and level 3 gives 4.
            if (StaticVariables.MaxLevels == PlayerPrefs.GetInt("Level_To_Load"))
            {
                PlayerPrefs.SetInt("Level_To_Load", PlayerPrefs.GetInt("Level_To_Load") + 1);
            }

            // Untagging stops a second trigger entry from replaying the sound and scheduling
            // another load.
            col.gameObject.tag = "Untagged";

            StartCoroutine("Wait_For_Sound");

            StartCoroutine("Load_Level_Selection");
        }

    }
    IEnumerator Load_Level_Selection()
    {
        yield return new WaitForSeconds(4);

        Application.LoadLevel("Level_Selection_Scene");
    }

    public void load_Next_Leve()
    {
        PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 2);
        Application.LoadLevel("Level_Selection_Scene");



    }
    IEnumerator Wait_For_Sound()
    {

        yield return new WaitForSeconds(0.2f);
    }
}
