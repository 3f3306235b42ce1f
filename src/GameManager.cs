using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// /////// This Script Assign the Game play modes

/// //////// Car Style : vehicle speedbreaker will move towards the vehicle and make it fly

/// ///////   Train Style : Object Will move towards speedbraker

/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager myScript;

	public GameObject RoadObj;
	public GameObject Camera_RCC;
	public GameObject Canvas_RCC;
	public GameObject PauseObj;
	public GameObject PlayerObjs;
	public Text[] Text_TotalCoins;

	public GameObject BusObj;
	public GameObject BusObj2;
	#region  UNITY  BUILT_IN METHODS

	void Awake ()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start ()
	{
		
		// Loading the car scene directly forces car mode, whatever the menu stored in the static
		// SelectedMode.
		if (Application.loadedLevelName == "GamePlay_Car") {
			MyGamePrefs.SelectedMode = 2; // Since I made this level as default Gameplay mode
		}


		/// Stop the Music
		if (SoundController.Instance)
			SoundController.Instance.StopBG ();

		// Delayed by 0.1 s so that other managers' Awake and Start have run and GamePlayManager
		// and LevelManager singletons are set before the mode is applied.
		Invoke ("Check_GameMode", 0.1f);
		if (MyAdsManager.myScript) {
			MyAdsManager.myScript.IngameAd (PlayerPrefs.GetInt (MyGamePrefs.PlayedCount));
		}
	}
	#endregion

	#region CUSTOM CALLS

	#region COINS_TEXT

	/// <summary>
	/// Counts the coin label up from the balance held before the last SetCoins to the stored total
	/// over one second. Example: 200 stored before adding 50 animates 200 to 250.
	/// </summary>
	public void SetCoinsText ()
	{
		iTween.ValueTo (gameObject, iTween.Hash ("from", tempcoins, "to", GetCoins (), "time", 1, "delay", 0, "easetype", iTween.EaseType.linear, "onupdate", "SetCashValue", "oncomplete", "OnTextFadeComplete", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Called each frame by iTween's onupdate; only the first label in Text_TotalCoins is written.
	/// </summary>
	public void SetCashValue (int _val)
	{
		Text_TotalCoins [0].text = string.Empty + _val;
	}

	public int GetCoins ()
	{
		return PlayerPrefs.GetInt (GlobalVariables.sTotalCoinsAvaliable);
	}

	/// <summary>
	/// Adds the amount, which may be negative, to the stored total. tempcoins must take the old
	/// value before SetCoinsText so the animation starts from it.
	/// </summary>
	public void SetCoins (int _Cash)
	{


		int t_PrevCash = PlayerPrefs.GetInt (GlobalVariables.sTotalCoinsAvaliable);
		tempcoins = t_PrevCash;


		int t_Cash = _Cash + t_PrevCash;
		PlayerPrefs.SetInt (GlobalVariables.sTotalCoinsAvaliable, t_Cash);

		SetCoinsText ();
	}
	#endregion

	#region SELECT GAME PLAY MODE

	/// <summary>
	/// Mode 2 (car) does nothing here; car setup goes through SetGame_VehicleRamp. Any other value,
	/// including an unset 0, is set up as train.
	/// </summary>
	public void Check_GameMode ()
	{
		if (MyGamePrefs.SelectedMode == 2) {
		} else {  //3..Train Style
			SetGame_TrainRamp ();
		}
	}

	#region Destructible Ramp
	/// <summary>
	/// Assign the relative scene Objects
	/// </summary>
	public void SetGame_TrainRamp ()
	{
		GamePlayManager.myScript.Assign_Train ();
		LevelManager.myScript.SetLevel_Train ();
	}
	#endregion

	#region Destructible Vehicle
	/// <summary>
	/// /// This Script Assign relative parameters of Game Play Mode : VehicleMode
	/// </summary>
	public void SetGame_VehicleRamp ()
	{
		RoadObj.gameObject.SetActive (true);
		LevelManager.myScript.SetLevel_Car ();
		Canvas_RCC.gameObject.SetActive (true);

		GamePlayManager.myScript.CheckForHelp ();
	}
	#endregion
	#endregion

	#region Button ACTIONS

	/// <summary>
	/// Swictch sound ON/OFF
	/// </summary>
	public void BtnAct_Sound ()
	{
		SoundController.Instance.ChangeSoundState ();
	}


	public void BtnAct_Home ()
	{
		Time.timeScale = 1f;
		GlobalVariables.sSceneToBeLoaded = "MenuNew";
		SceneManager.LoadScene("LoadingScene");
	}

	/// <summary>
	/// this is for Car mode. 
	/// </summary>
	public void LC_CarMode ()
	{
		LevelCompletePage.Instance.Open ();
	}
	#endregion



	#region CAMERA LOOK

	/// <summary>
	/// This is for the camera movement after blasting the car.
	/// </summary>
	public void CameraTrigger ()
	{
		// Disable the RCC camera now
		Camera_RCC.gameObject.SetActive (false);
		// Selected_Level counts from 1, so level 1 uses LevelCameraLook[0].
		LevelManager.myScript.LevelCameraLook [(LevelManager.myScript.Selected_Level - 1)].gameObject.SetActive (true);
	}

	#endregion


	public void BlastBus ()
	{
		// The intact bus is destroyed and the second bus object is shown and pushed along +X with
		// an impulse of 10.
		Destroy (BusObj);
		BusObj2.gameObject.SetActive (true);
		BusObj2.GetComponent<Rigidbody> ().AddForce (Vector3.right * 10, ForceMode.Impulse);
	}
	#region PAUSE

	/// <summary>
	/// timeScale 0 also stops Invoke and scaled-time tweens until Pause_Out restores it to 1.
	/// </summary>
	public void Pause_In ()
	{
		GlobalVariables.mGameState = eGAME_STATE.Pause;
		// The Canvas is enabled as well as the object, so a pause panel whose Canvas was turned
		// off still shows.
		PauseObj.GetComponent<Canvas> ().enabled = true;
		PauseObj.gameObject.SetActive (true);
		Time.timeScale = 0f;
	}

	public void Pause_Out ()
	{
		GlobalVariables.mGameState = eGAME_STATE.GamePlay;
		Time.timeScale = 1f;
		PauseObj.gameObject.SetActive (false);
	}
	#endregion // PAUSE
	#endregion // CUSTOM METHODS


	#region CUSTOM_VARS
	/// <summary>
	/// Coin balance before the latest SetCoins; start value of the label animation.
	/// </summary>
	private int tempcoins;
	#endregion
}
