/*
 * Trigger handler that, when a collider tagged Car_1 through Car_10 enters, sets
 * CarUpgradeManager's CarIndex to the matching number and asks it to check that car, while any
 * collider leaving calls Hide_Play. The tags are tested in order, at most one branch runs, and any
 * other tag does nothing on enter. Awake stores the latest instance in myScript.
 */
using UnityEngine;

public class TPSRayCast : MonoBehaviour {

	public static TPSRayCast myScript;

	public GameObject Char;

	void Awake () {
	
		myScript = this;
	}

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Tags are matched as exact strings; for example, Car_7 sets CarIndex to 7 before
	/// Check_CurrentCar, so that call sees the new index.
	/// </summary>
	void OnTriggerEnter(Collider hit)
	{
		if(hit.transform.tag == "Car_1")
		{
			print ("Am At Car 1");
			CarUpgradeManager.myScript.CarIndex = 1;
			CarUpgradeManager.myScript.Check_CurrentCar ();
		}
		else
		if(hit.transform.tag == "Car_2")
		{
			print ("Am At Car 2");
			CarUpgradeManager.myScript.CarIndex = 2;
			CarUpgradeManager.myScript.Check_CurrentCar ();
		}
		else
		if(hit.transform.tag == "Car_3")
		{
			print ("Am At Car 3");
			CarUpgradeManager.myScript.CarIndex = 3;
			CarUpgradeManager.myScript.Check_CurrentCar ();
		}
		else
		if(hit.transform.tag == "Car_4")
		{
			print ("Am At Car 4");
			CarUpgradeManager.myScript.CarIndex = 4;
			CarUpgradeManager.myScript.Check_CurrentCar ();
		}
		else
			if(hit.transform.tag == "Car_5")
		{
			print ("Am At Car 5");
			CarUpgradeManager.myScript.CarIndex = 5;
			CarUpgradeManager.myScript.Check_CurrentCar ();
		}
		else
			if(hit.transform.tag == "Car_6")
		{
			print ("Am At Car 6");
			CarUpgradeManager.myScript.CarIndex = 6;
			CarUpgradeManager.myScript.Check_CurrentCar ();
		}
		else
			if(hit.transform.tag == "Car_7")
			{
				print ("Am At Car 7");
				CarUpgradeManager.myScript.CarIndex = 7;
				CarUpgradeManager.myScript.Check_CurrentCar ();
			}
			else
				if(hit.transform.tag == "Car_8")
			{
				print ("Am At Car 8");
				CarUpgradeManager.myScript.CarIndex = 8;
				CarUpgradeManager.myScript.Check_CurrentCar ();
			}
			else
				if(hit.transform.tag == "Car_9")
			{
				print ("Am At Car 9");
				CarUpgradeManager.myScript.CarIndex = 9;
				CarUpgradeManager.myScript.Check_CurrentCar ();
			}
			else
				if(hit.transform.tag == "Car_10")
				{
					print ("Am At Car 10");
					CarUpgradeManager.myScript.CarIndex = 10;
					CarUpgradeManager.myScript.Check_CurrentCar ();
				}
	}

	/// <summary>
	/// Fires for every collider that leaves, tagged or not, so leaving any trigger calls Hide_Play.
	/// </summary>
	void OnTriggerExit(Collider hit)
	{
		CarUpgradeManager.myScript.Hide_Play ();
	}
}
