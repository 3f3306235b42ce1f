using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh through the example's scenes and actions, and reads what it shows.
/// </summary>
static class Game
{
	/// <summary>
	/// A new player: no stored prefs, the session's statics as at launch, then setup, then MenuNew.
	/// </summary>
	public static void Start(Action setup = null)
	{
		Engine.Reset();
		GlobalVariables.bonusCash = 0;
		GlobalVariables.i_CurrentTrainSelected = 0;
		GlobalVariables.mMenuState = eMENU_STATE.TrainSelection;
		MyGamePrefs.SelectedMode = 0;
		LevelCompletePage.TempLCCount = 0;
		languageSetup.CurrentlangIndex = 0;
		languageSetup.AllAttributes = null;
		MyAdsManager.DiscountDue = false;
		AdsManager.Instance.IsRated = false;
		CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
		if (setup != null)
			setup();
		Player.Start();
	}

	public static void ToTrains(Action setup = null)
	{
		Start(setup);
		Play("wait 3", "click Play", "wait 1", "click Mode_Train", "wait 2");
	}

	public static void ToTrainLevel(Action setup = null)
	{
		ToTrains(setup);
		Play("click Play", "wait 1");
	}

	public static string Play(params string[] actions)
	{
		return string.Concat(actions.Select(Player.Run));
	}

	/// <summary>
	/// The shown label's text, or null when no such label is shown.
	/// </summary>
	public static string Label(string name)
	{
		string line = Player.Run("show").Split('\n').FirstOrDefault(l => l.StartsWith(name + ": "));
		return line == null ? null : line.Substring(name.Length + 2);
	}

	public static int Number(string label)
	{
		return int.Parse(Label(label));
	}

	public static string[] Buttons
	{
		get { return Player.Run("show").Split('\n').First(l => l.StartsWith("buttons:")).Split(' ').Skip(1).ToArray(); }
	}

	public static string Scene
	{
		get { return SceneManager.GetActiveScene().name; }
	}

	/// <summary>
	/// The newest object of that name, active or not.
	/// </summary>
	public static GameObject Find(string name)
	{
		return Engine.Objects.FindLast(go => go.name == name);
	}

	public static bool Shown(string name)
	{
		return Find(name) != null && Find(name).activeInHierarchy;
	}

	public static int Pref(string key)
	{
		return PlayerPrefs.GetInt(key);
	}
}
