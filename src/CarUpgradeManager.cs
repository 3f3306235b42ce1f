using UnityEngine;

public class CarUpgradeManager : MonoBehaviour {

	public static CarUpgradeManager myScript;

	/// <summary>
	/// 1-based; TPSRayCast sets it from the car the player walks into.
	/// </summary>
	public int CarIndex;
	public GameObject Btn_Drive;

	void Awake()
	{
		myScript = this;
	}

	/// <summary>
	/// Makes the car the vehicle LevelManager drives and shows the Drive button.
	/// </summary>
	public void Check_CurrentCar()
	{
		LevelManager.myScript.Selected_Vehicle = CarIndex - 1;
		Btn_Drive.SetActive (true);
	}

	public void Hide_Play()
	{
		Btn_Drive.SetActive (false);
	}
}
