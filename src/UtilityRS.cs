/*
 * Sets an object active or inactive after a delay, using a coroutine on the instance that Awake
 * stores in myScript.
 */
using UnityEngine;
using System.Collections;

public class UtilityRS : MonoBehaviour {

	public static UtilityRS myScript;

	void Awake()
	{
		myScript = this;
	}

	public void SetActiveWithDelay(GameObject obj, bool state, float delay)
	{
		StartCoroutine (SetActiveAfter (obj, state, delay));
	}

	IEnumerator SetActiveAfter(GameObject obj, bool state, float delay)
	{
		yield return new WaitForSeconds (delay);
		obj.SetActive (state);
	}
}
