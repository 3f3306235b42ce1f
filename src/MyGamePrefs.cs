/*
 * Holds the PlayerPrefs key names shared by the menu and gameplay scripts, plus the selected game
 * mode as a static value.
 */
using UnityEngine;

public class MyGamePrefs : MonoBehaviour {

	public static MyGamePrefs myScript;

	public static string PlayedCount = "PlayedCountA";
	public static string IsWelCome = "IsWelComeA";
	public static string Unlocked_Vehicles = "Unlocked_Vehicles";


	public static string LevelCount_Car = "LevelCount_CarA";
	public static string LevelCount_Train = "LevelCount_TrainA";




	public static int SelectedMode;
}
