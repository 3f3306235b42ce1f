using UnityEngine;

public class rotateComponent : MonoBehaviour {

	public float xx;
	public float yy;
	public float zz;
	public float speed;
	// Use this for initialization
	void Start () {
		// Scaled once by speed into degrees per second; Update scales by each frame's deltaTime.
		xx = xx * speed;
		yy = yy * speed;
		zz = zz * speed;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (xx * Time.deltaTime, yy * Time.deltaTime, zz * Time.deltaTime);
	}
}
