/*
 * Keeps the PlayerPrefs key names, the static session values that scripts read and write across
 * scene loads, and the train prices and video counts. AllTrainsUnlocked compares the stored unlock
 * total with the train count.
 */
using UnityEngine;

/// <summary>
/// PlayerPrefs key strings and the values every scene shares. Static, so they survive scene loads.
/// </summary>
public class GlobalVariables {

	#region PREFS KEYS

	/// <summary>
	/// These are only key names; the saved values live in PlayerPrefs under them. Changing a string
	/// makes PlayerPrefs read a different key, so values saved under the old one are no longer
	/// read.
	/// </summary>
	public static string sTotalCoinsAvaliable = "TotalCoinsAvaliable";
	public static string CountForRateAndShare = "CountForRateAndShare";
	public static string TotalScoreLeaderboards = "TotalScoreLeaderboards";
	public static string LevelSequence = "LevelSequence";
	public static string LevelIncrement = "LevelIncrement";
	public static string sSoundsString = "SoundsState";
	public static string sTrainsUnlockedString = "TrainsUnlockedString";
	public static string sTotalTrainsUnlocked = "TotalTrainsUnlocked";
	public static string sStarsGainedInEachLevel = "StarsGainedInLevel";
	public static string sTotalStarsGained = "TotalStarsGained";
	public static string popupRaised = "popupRaised";

	/// <summary>
	/// One flag key per train, 0-based by train index: 1 when that train is unlocked.
	/// </summary>
	public static string[] TrainUnlockSystem = { "TrainUnlock1", "TrainUnlock2", "TrainUnlock3", "TrainUnlock4", "TrainUnlock5", "TrainUnlock6", "TrainUnlock7", "TrainUnlock8", "TrainUnlock9", "TrainUnlock10" };

	/// <summary>
	/// One key per train counting the videos watched for it.
	/// </summary>
	public static string[] VideoKeys = { "TrainVideos1", "TrainVideos2", "TrainVideos3", "TrainVideos4", "TrainVideos5", "TrainVideos6", "TrainVideos7", "TrainVideos8", "TrainVideos9", "TrainVideos10" };

	#endregion

	#region SESSION VALUES

	/// <summary>
	/// LoadingSceneHandler.Start loads whatever this holds. Its starting value is MenuNew, so a
	/// pass through LoadingScene before anything sets it goes to the menu.
	/// </summary>
	public static string sSceneToBeLoaded = "MenuNew";
	public static eGAME_STATE mGameState;
	public static eCURRENT_SCENE mCurrentScene;
	public static eMENU_STATE mMenuState;
	public static int bonusCash;
	public static bool LoadSameLevel;
	public static int i_CurrentTrainSelected;
	public static int iCurrentLevel;
	public static int iTotalLevels;

	#endregion

	#region TRAINS

	/// <summary>
	/// The count is ten, matching the ten entries of TrainUnlockSystem, VideoKeys and VideoCounts.
	/// </summary>
	public static int iTotalTrainsAvalaiable = 10;

	/// <summary>
	/// Videos each train needs before it unlocks.
	/// </summary>
	public static int[] VideoCounts = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };

	/// <summary>
	/// These are coin prices, numbered from 1 in their names, and the first train costs nothing.
	/// </summary>
	public static int iTrain1Cost = 0;
	public static int iTrain2Cost = 5000;
	public static int iTrain3Cost = 25000;
	public static int iTrain4Cost = 30000;
	public static int iTrain5Cost = 50000;
	public static int iTrain6Cost = 75000;
	public static int iTrain7Cost = 100000;
	public static int iTrain8Cost = 125000;
	public static int iTrain9Cost = 150000;
	public static int iTrain10Cost = 200000;

	public static bool AllTrainsUnlocked()
	{
		// This is true only when the stored total equals exactly 10. GetInt returns 0 for a key
		// never written, so a new player gets false.
		return PlayerPrefs.GetInt(sTotalTrainsUnlocked) == iTotalTrainsAvalaiable;
	}

	#endregion
}

public enum eGAME_STATE { GamePlay, Pause }

public enum eMENU_STATE { TrainSelection, LevelSelection, Store, Sharepop, UnlockTrainsPopUp }

public enum e_TRAINSELECTIONPAGE_sSTATE { ButtonEnabled, Animating }

public enum eCURRENT_SCENE { TrainSelection }

public enum eACHIEVEMENTSTAG { Unlock_AllTrains }

public enum eADS_STATE { None, VIDEO_ADS, REWARDED_ADS }

public enum eBUTTON_CALL_STATE { UnlockAllVehicles }

public enum eACHIEVEMENTS_STATE { None }
