using UnityEngine;

/// <summary>
/// car counts the parked cars. isFinish is cleared whenever the player switches car.
/// </summary>
public class ParkingManager : MonoBehaviour
{
	public static int car;
	public static bool isFinish;
}
