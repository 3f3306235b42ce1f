/*
 * Shows a random stamp sprite at start and exposes the latest instance through myScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class StampRandom : MonoBehaviour {

	public static StampRandom myScript;

	public Image StampImage;
	public Sprite[] StampSprites;

	void Awake () {
	
		myScript = this;
	}

	// Use this for initialization
	void Start () {
	
		// Integer Random.Range excludes its upper bound, so three sprites give index 0, 1 or 2.
		StampImage.sprite = StampSprites [Random.Range (0, StampSprites.Length)];
	}
}
