/*
 * Turns the object to face TargetObj every frame while it is set.
 */
using UnityEngine;

public class LookAtToObject : MonoBehaviour {

	public GameObject TargetObj;

	void Update()
	{
		if (TargetObj)
			transform.LookAt (TargetObj.transform);
	}
}
