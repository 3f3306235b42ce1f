using UnityEngine;

public class RS_SetPrefsHash : MonoBehaviour {

	public static RS_SetPrefsHash myScript;

	void Awake()
	{
		myScript = this;
	}

	/// <summary>
	/// Stores the value only when the key is unset, so it gives a first default.
	/// </summary>
	public void SetHashPrefs_Int(string key, int value)
	{
		if (!PlayerPrefs.HasKey (key))
			PlayerPrefs.SetInt (key, value);
	}
}
