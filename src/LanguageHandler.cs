using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Hands the current language's texts to the observers and tells them when the language changes.
/// </summary>
public class LanguageHandler : MonoBehaviour {

	public static LanguageHandler Instance;

	public static List<Observer> observers = new List<Observer>();
	public static bool isSceneLoading;

	/// <summary>
	/// The index languageSetup applied last.
	/// </summary>
	public static int currentLanguageIndex
	{
		get { return languageSetup.CurrentlangIndex; }
	}

	#region  UNITY  BUILT_IN METHODS

	void Awake()
	{
		Instance = this;
	}

	void OnEnable()
	{
		languageSetup.languageSetupEvent += OnLanguageSetup;
	}

	void OnDisable()
	{
		languageSetup.languageSetupEvent -= OnLanguageSetup;
	}

	#endregion

	#region Custom METHODS

	public static string GetCurrentLanguageText(string key)
	{
		return languageSetup.langObj.getNsetText (key);
	}

	/// <summary>
	/// Applies the named language and saves it, as languagePanel does.
	/// </summary>
	public void SetLanguageIndex(string languageName)
	{
		languageSetup.langObj.setLanguage (languageName);
		PlayerPrefs.SetString ("selectedLanguage", languageName);
	}

	void OnLanguageSetup()
	{
		foreach (Observer observer in observers.ToArray())
		{
			observer.OnLanguageChanged (GetCurrentLanguageText (observer.key));
		}
	}

	#endregion
}
