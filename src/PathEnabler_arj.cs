/*
 * Trigger that, when a collider named Engine enters, activates each EnablePaths object and then
 * deactivates each DisablePaths object.
 */
using UnityEngine;

public class PathEnabler_arj : MonoBehaviour {

	public GameObject[] EnablePaths;
	public GameObject[] DisablePaths;

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter (Collider _col)
	{
		if (_col.name == "Engine") {
		
			for (int i = 0; i < EnablePaths.Length; i++) {
				EnablePaths[i].SetActive(true);
			}

			// Runs second, so an object listed in both arrays ends up inactive.
			for (int i = 0; i < DisablePaths.Length; i++) {
				DisablePaths[i].SetActive(false);
			}
		}
	}
}
