using UnityEngine;

/// <summary>
/// Holds the game's audio sources and the stored sound state: 1 on, 0 off.
/// </summary>
public class SoundController : MonoBehaviour {

	public static SoundController Instance;

	public AudioSource _BGSource, _TrainSource, _BlastSound, _Explosion, _SmashIt, _ButtonClick, _LevelComplete;

	#region  UNITY  BUILT_IN METHODS

	/// <summary>
	/// A new player starts with sound on.
	/// </summary>
	void Awake()
	{
		Instance = this;
		if (!PlayerPrefs.HasKey (GlobalVariables.sSoundsString))
			PlayerPrefs.SetInt (GlobalVariables.sSoundsString, 1);
		AudioListener.volume = PlayerPrefs.GetInt (GlobalVariables.sSoundsString);
	}

	#endregion

	#region Custom METHODS

	public void StopBG()
	{
		_BGSource.Stop ();
	}

	public void PlayLevelComplete()
	{
		_LevelComplete.Play ();
	}

	public void OnButtonClick()
	{
		_ButtonClick.Play ();
	}

	public void ChangeSoundState()
	{
		PlayerPrefs.SetInt (GlobalVariables.sSoundsString, PlayerPrefs.GetInt (GlobalVariables.sSoundsString) == 1 ? 0 : 1);
		AudioListener.volume = PlayerPrefs.GetInt (GlobalVariables.sSoundsString);
	}

	#endregion
}
