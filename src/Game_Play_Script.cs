/*
 * Sets up a gameplay level. Awake picks the steering input in RCC_Settings from the saved chooser
 * value. Start turns the 1-based level chosen on the selection screen into a 0-based index and
 * activates that child of the Missions_Holder-tagged object. Then, per level, it switches on a
 * fixed set of coins, bikes and the car, puts the score target in total_Lap and writes it into the
 * objective text. Branches only activate objects, so anything not listed keeps the state it has in
 * the scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Game_Play_Script : MonoBehaviour {

    public AudioScript audio_Obj;

   

    public  GameObject Missions;

    /// <summary>
    /// Start fills this with the children of the Missions_Holder object in hierarchy order, so
    /// child i is the mission for level i+1.
    /// </summary>
    public List<GameObject> Missions_Holder = new List<GameObject>();

    public int loaded_Level;

    public int total_Lap;

    int level_Number;

    public Text Objective_Text;

    public GameObject Bike_One, Bike_Two, Car_One, Coin_1, Coin_2, Coin_3, Coin_4,
        Coin_5, Coin_6, Coin_7, Coin_8, Coin_9, Coin_10;


    void Awake()
    {
		AdmobScript.Hidee ();

        // Each branch sets both RCC flags so no earlier setting survives: 1 gives accelerometer, 2
        // gives steering wheel, and 3 turns both off, which leaves button controls.
        if (PlayerPrefs.GetInt("chooser") == 1)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = true;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            print("as value is 1 accerlerometer controls should work");
        }

        if (PlayerPrefs.GetInt("chooser") == 2)
        {
            RCC_Settings.Instance.useSteeringWheelForSteering = true;
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            print("as value is 1 steering controls should work");


        }

        if (PlayerPrefs.GetInt("chooser") == 3)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = false;

            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            print("Buttons controls should work");
        }

        // Any other value falls back to accelerometer, including the 0 that GetInt returns when
        // chooser was never saved.
        if (PlayerPrefs.GetInt("chooser") != 1 && PlayerPrefs.GetInt("chooser") != 2 && PlayerPrefs.GetInt("chooser") != 3)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = true;

            RCC_Settings.Instance.useSteeringWheelForSteering = false;

            print("as value is 1 Buttons controls should work");
        }
        // Volume is global and a pause sets it to 0, so it is restored here.
        AudioListener.volume = 1;
    }

	void Start () {
		AdmobScript.Hidee ();
		audio_Obj = GameObject.Find ("Script_Holder").GetComponent<AudioScript> ();
        // FindGameObjectWithTag returns null if no active object has this tag, and the child loop
        // below would then throw.
        Missions = GameObject.FindGameObjectWithTag("Missions_Holder");

        // MaxLevels holds the 1-based number of the pressed level button, so pressing level 3
        // gives index 2. If this scene opens without passing through selection, MaxLevels is still
        // 0, the index is -1 and the list lookup below throws.
        level_Number = StaticVariables.MaxLevels-1;

        print("gameplay loaded level =" + level_Number);


        for (int i = 0; i < Missions.transform.childCount; i++)
        {
            Missions_Holder.Add(Missions.transform.GetChild(i).gameObject);
        }
        // The index must be below the number of mission children; with ten children, only indices
        // 0 to 9 are valid.
        Missions_Holder[level_Number].SetActive(true);
        #region first level
        // Level 1 gets three coins and a target of 30, with no bike or car.
        if (level_Number == 0)
        {
            Coin_1.SetActive(true);
            Coin_3.SetActive(true);
            Coin_6.SetActive(true);
            total_Lap = 30;
            Objective_Text.text = " \n \n  Total Score To Meet " + total_Lap + "   \n \n TIP : \n \n Be Careful ,  Avoid Collisions ";
        }
        #endregion

        #region second   level
        // Level 2 has four coins, adds the first bike and raises the target to 40.
        if (level_Number == 1)
        {
            Coin_1.SetActive(true);
            Coin_4.SetActive(true);
            Coin_8.SetActive(true);
            Coin_10.SetActive(true);
            total_Lap = 40;
            Objective_Text.text = " \n \n  Total Score To Meet " + total_Lap + "   \n \n TIP : \n \n Be Careful ,  Avoid Collisions ";
            Bike_One.SetActive(true);
        }
        #endregion
        #region 3rd level
        // Level 3 has five coins, both bikes and a target of 50.
        if (level_Number == 2)
        {
            Coin_1.SetActive(true);
            Coin_3.SetActive(true);
            Coin_6.SetActive(true);
            Coin_8.SetActive(true);
            Coin_10.SetActive(true);
            total_Lap = 50;
            Objective_Text.text = "  \n \n Total Score To Meet " + total_Lap + "   \n \n TIP : \n \n Be Careful ,  Avoid Collisions ";
            Bike_One.SetActive(true);
            Bike_Two.SetActive(true);
        }
        #endregion
        #region 4th Level
        // Level 4 keeps the same five coins but swaps the bikes for the car, with a target of 60.
        if (level_Number == 3)
        {
            total_Lap = 60;
            Coin_1.SetActive(true);
            Coin_3.SetActive(true);
            Coin_6.SetActive(true);
            Coin_8.SetActive(true);
            Coin_10.SetActive(true);
            Car_One.SetActive(true);
            Objective_Text.text = "  \n \n Total Score To Meet " + total_Lap + "   \n \n TIP : \n \n Be Careful ,  Avoid Collisions ";
        }
        #endregion
        #region 5th Level
        // Level 5 keeps the target at 60 with a different set of six coins, one bike and the car.
        if (level_Number == 4)
        {
            total_Lap = 60;
            Coin_1.SetActive(true);
            Coin_2.SetActive(true);
            Coin_4.SetActive(true);
            Coin_7.SetActive(true);
            Coin_9.SetActive(true);
            Coin_10.SetActive(true);
            Objective_Text.text = " \n \n  Total Score To Meet " + total_Lap + "   \n \n TIP : \n \n Be Careful ,  Avoid Collisions ";
            Bike_One.SetActive(true);
            Car_One.SetActive(true);
        }
        #endregion
        #region 6Th Level
        // From level 6 the target is 70, with seven coins, the second bike and the car.
        if (level_Number == 5)
        {
            total_Lap = 70;
            Bike_Two.SetActive(true);
            Car_One.SetActive(true);
            Coin_3.SetActive(true);
            Coin_5.SetActive(true);
            Coin_7.SetActive(true);
            Coin_1.SetActive(true);
            Coin_9.SetActive(true);
            Coin_10.SetActive(true);
            Coin_8.SetActive(true);
            Objective_Text.text = "  \n \n Total Score To Meet " + total_Lap + "   \n \n TIP : \n \n Be Careful ,  Avoid Collisions ";
        }
        #endregion
        #region 7Th Level
        // Level 7 keeps the target at 70 and uses both bikes and no car.
        if (level_Number == 6)
        {
            total_Lap = 70;

            Coin_3.SetActive(true);
            Coin_5.SetActive(true);
            Coin_7.SetActive(true);
            Coin_9.SetActive(true);
            Coin_10.SetActive(true);
            Coin_8.SetActive(true);
            Coin_1.SetActive(true);
            Bike_One.SetActive(true);

            Bike_Two.SetActive(true);
            Objective_Text.text = "  \n \n Total Score To Meet " + total_Lap + "   \n \n TIP : \n \n Be Careful ,  Avoid Collisions ";

        }
        #endregion
        #region 8Th Level
        // Level 8 activates seven coins, the second bike and the car.
        if (level_Number == 7)
        {
            total_Lap = 70;
            Coin_2.SetActive(true);
            Coin_4.SetActive(true);
            Coin_6.SetActive(true);
            Coin_8.SetActive(true);
            Coin_10.SetActive(true);
            Coin_1.SetActive(true);
            Coin_3.SetActive(true);
            Bike_Two.SetActive(true);
            Car_One.SetActive(true);
            Objective_Text.text = "  \n \n Total Score To Meet " + total_Lap + "   \n \n TIP : \n \n Be Careful ,  Avoid Collisions ";
        }
        #endregion
        #region 9 Th Level
        // Level 9 raises the target to 80, with eight coins, one bike and the car.
        if (level_Number == 8)
        {
            total_Lap = 80;
            Bike_One.SetActive(true);
            Car_One.SetActive(true);
            Coin_2.SetActive(true);
            Coin_4.SetActive(true);
            Coin_6.SetActive(true);
            Coin_8.SetActive(true);
            Coin_7.SetActive(true);
            Coin_10.SetActive(true);
            Coin_1.SetActive(true);
            Coin_3.SetActive(true);
            Objective_Text.text = "  \n \n Total Score To Meet " + total_Lap + "   \n \n TIP : \n \n Be Careful ,  Avoid Collisions ";
        }

        #endregion
        #region Last Level
        // The last level activates every coin and vehicle and sets the target to 100; an index of
        // 10 or more matches no branch.
        if (level_Number == 9)
        {
            total_Lap = 100;
            Bike_One.SetActive(true);
            Bike_Two.SetActive(true);
            Car_One.SetActive(true);
            Coin_2.SetActive(true);
            Coin_4.SetActive(true);
            Coin_5.SetActive(true);
            Coin_6.SetActive(true);
            Coin_8.SetActive(true);
            Coin_7.SetActive(true);
            Coin_9.SetActive(true);
            Coin_10.SetActive(true);
            Coin_1.SetActive(true);
            Coin_3.SetActive(true);
            Objective_Text.text = "  \n \n Total Score To Meet " + total_Lap + "   \n \n TIP : \n \n Be Careful ,  Avoid Collisions ";
        }
        #endregion

    }
	void Update () {
	}
}
