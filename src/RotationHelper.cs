using UnityEngine;

public class RotationHelper : MonoBehaviour {

	public float multiplier = 1;

	
	// Update is called once per frame
	void Update () {
		// Spins about the local X axis at multiplier*10 degrees per second, so 1 gives 10.
		transform.Rotate (Vector3.right * (multiplier*10) * Time.deltaTime);
	}
}
