/*
 * Holds game-wide state in static fields, which keep their values across scene loads for as long
 * as the app runs, unlike PlayerPrefs. The reset method restores a subset of the flags and
 * counters to their declared starting values. Fields it does not touch, such as MaxLevels and
 * soundsEnabled, keep whatever was last written.
 */
using UnityEngine;

public class StaticVariables {

	public const string moregames_url = "https://www.game-studio.example/more-games/";
	public const string rateurls = "https://www.game-studio.example/rate/";

	public static bool soundsEnabled = true;
	public static int next;
	public static bool isHorseMoving = false;
	public static bool ReamaingDistance = false;
    public static int DogId = 1;
	
	public static bool isTouch = false;
	public static bool isTouchScreen;
	public static bool game_Pause;
    public static bool ControlsChanged = false;
    public static bool ArrowToggle = false;

    public static bool isHorseAnimatingJumporRearUp = false;
	public static bool PivotChange = false;

	public static int ColliderCounter = 0;
	public static bool CheckPointNow=false;
	public static bool IsTouchingToParking=false;
    public static bool IsTouchingToExactParking = false;
    public static bool CheckStop;
    public static bool CheckCondition;
    public static bool CheckConditionLevel10=false;
    /// <summary>
    /// Unlike the other condition flags, reset sets this one back to true.
    /// </summary>
    public static  bool CheckConditionLevel7=true;


	public static int AlterAd = 0;



	public static void reset()
	{
        destroy_value_Store = 0;
        total_int_Destroyed = 0;
        AlterAd=0;
        CheckPointNow=false;
		IsTouchingToParking=false;
        IsTouchingToExactParking = false;
		ArrowToggle = false;
		isHorseMoving = false;
        isHorseAnimatingJumporRearUp = false;
        CheckConditionLevel10=false;
		CheckStop=false;
        ControlsChanged = false;
		CheckCondition=false;
		PivotChange = false;
		CarrotCount = 0;
		LookAtIndex = 0;
		CheckConditionLevel7=true;
	}


	public static int CarrotCount = 0 ;

    /// <summary>
    /// The level selection screen writes the pressed level's 1-based number here, and gameplay
    /// subtracts one from it to index its missions.
    /// </summary>
    public static int MaxLevels = 0 ;


	public static int LevelCounter = 1 ;

    public static int LookAtIndex = 0;

    public static int total_int_Destroyed = 0;
    public static int destroy_value_Store = 0;


}
