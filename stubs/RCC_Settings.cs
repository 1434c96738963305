// Stand-in for the car controller package's settings asset, which is not part of these scripts: the
// one shared instance with the two steering flags that Game_Play_Script sets.
public class RCC_Settings
{
    public static RCC_Settings Instance { get; } = new RCC_Settings();

    public bool useAccelerometerForSteering;

    public bool useSteeringWheelForSteering;
}
