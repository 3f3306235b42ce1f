using UnityEngine;

public class GamePlayManager : MonoBehaviour {

	public static GamePlayManager myScript;

	public GameObject Camera_Train;
	public GameObject[] Trains;
	public GameObject HelpObj;

	void Awake()
	{
		myScript = this;
	}

	/// <summary>
	/// Shows the train chosen in train selection and the train camera.
	/// </summary>
	public void Assign_Train()
	{
		Trains [GlobalVariables.i_CurrentTrainSelected].SetActive (true);
		Camera_Train.SetActive (true);
	}

	/// <summary>
	/// Help shows until a first level is completed.
	/// </summary>
	public void CheckForHelp()
	{
		HelpObj.SetActive (PlayerPrefs.GetInt (MyGamePrefs.PlayedCount) == 0);
	}
}
