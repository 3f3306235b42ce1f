/*
 * Exposes its level objects through the static mee, set in Awake.
 */
using UnityEngine;

public class LevelEnabler : MonoBehaviour {

	public static LevelEnabler mee;

	public GameObject[] levels_all;

	void Awake()
	{
		mee = this;
	}
}
