/*
 * Chooses the level to play from saved counters when a gameplay scene starts, then turns on that
 * level's objects, vehicle and cameras when asked. Awake exposes the instance as myScript for
 * GameManager and GamePlayManager. Start has to run before SetLevel_Train, SetLevel_Car or the
 * blast camera methods, because they all index arrays with Selected_Level - 1, so level 1 maps to
 * index 0.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// This Code will Manage : Proper Level Assignment, Changes Camera LookAt Object Vehicles etc 
/// </summary>
public class LevelManager : MonoBehaviour {


	#region VARS
	public static LevelManager myScript;

	public GameObject[] LevelObjs;

	public GameObject[] LevelsTrain;
	public GameObject[] LevelsCar;

	public GameObject[] LevelCameraPivots;
	public GameObject[] LevelCameraLook;

	public GameObject[] Vehicles;
	public int Selected_Vehicle;
	public int Selected_Level;

	public int _TempLevel;

	#endregion

	#region UNITY  BUILT_IN METHODS

	void Awake()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start () {
		RS_SetPrefsHash.myScript.SetHashPrefs_Int (MyGamePrefs.LevelCount_Car,1);
		RS_SetPrefsHash.myScript.SetHashPrefs_Int (MyGamePrefs.LevelCount_Train,1);

		if (Application.loadedLevelName == "GamePlay_Car") 
		{


			Selected_Level = PlayerPrefs.GetInt (MyGamePrefs.LevelCount_Car);


			// A stored level above the LevelObjs length wraps back to 1, so
			// LevelObjs[Selected_Level - 1] stays in range. Example: with 5 level objects, a
			// stored 5 plays level 5 and a stored 6 becomes 1.
			if (Selected_Level > LevelObjs.Length) 
			{
				Selected_Level = 1;
				PlayerPrefs.SetInt (MyGamePrefs.LevelCount_Car, Selected_Level);
			}
		}
		else if (Application.loadedLevelName == "GamePlay_Train")
		{

			Selected_Level = PlayerPrefs.GetInt (MyGamePrefs.LevelCount_Train);

			// Same wrap-around as the car branch, applied to the train counter.
			if (Selected_Level > LevelObjs.Length) {
				Selected_Level = 1;
				PlayerPrefs.SetInt (MyGamePrefs.LevelCount_Train, Selected_Level);
			}
		}

		_TempLevel = Selected_Level; 


		print("Selected Level : " + Selected_Level);
	}

	#endregion

	#region CUSTOM METHODS

	public void SetLevel_Train()
	{
		_TempLevel = Selected_Level;
		LevelObjs [_TempLevel - 1].gameObject.SetActive (true); 

	}

	public void SetLevel_Car()
	{
		_TempLevel = Selected_Level;

		// Selected_Vehicle is a zero-based index, unlike the one-based level.
		Vehicles [Selected_Vehicle].gameObject.SetActive (true);
		LevelObjs [_TempLevel - 1].gameObject.SetActive (true); 

		// Aims this level's look camera at the chosen vehicle.
		LevelCameraLook [_TempLevel - 1].gameObject.GetComponent<LookAtToObject> ().TargetObj = Vehicles [Selected_Vehicle].gameObject;

		// Found by name once the vehicle is active; GameManager.CameraTrigger and
		// Set_CarBlastCamera later hide it through this reference.
		GameManager.myScript.Camera_RCC = GameObject.Find ("RCCCamera");

	}

	public void Set_BlastCamera()
	{
		// With only one look camera, that camera stays active.
		if (LevelCameraLook.Length > 1) {
			LevelCameraLook [_TempLevel - 1].gameObject.SetActive (false);
		}
		GamePlayManager.myScript.Camera_Train.gameObject.SetActive (false);
		LevelCameraPivots [_TempLevel - 1].gameObject.SetActive (true); 

	}

	public void Set_CarBlastCamera()
	{
		GameManager.myScript.Camera_RCC.gameObject.SetActive (false);
		GameManager.myScript.Canvas_RCC.gameObject.SetActive (false);
		LevelCameraPivots [_TempLevel - 1].gameObject.SetActive (true); 
		// Opens the level complete page two seconds later through GameManager.LC_CarMode.
		GameManager.myScript.Invoke ("LC_CarMode",2f);

	}




	#endregion
}
