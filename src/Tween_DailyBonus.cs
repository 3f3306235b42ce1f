/*
 * Animates a daily bonus popup: Tween_In shows the dark backdrop and scales each button to full
 * size one after another, and Tween_Out shrinks them and hides the backdrop 0.2 seconds later.
 */
using UnityEngine;
public class Tween_DailyBonus : MonoBehaviour {

	public static Tween_DailyBonus myScript;

	public GameObject BlackAlpha;
	public GameObject[] Btns;

	#region  UNITY  BUILT_IN METHODS

	void Awake()
	{
		myScript = this;
	}


	#endregion

	#region Custom METHODS

	public void Tween_In()
	{
		BlackAlpha.gameObject.SetActive (true);

		for (int i = 0; i < Btns.Length; i++) {
			// Delay (i + 0.1) / 10 puts button 0 at 0.01 s and button 1 at 0.11 s.
			iTween.ScaleTo (Btns [i].gameObject, iTween.Hash ("x", 1, "y", 1, "time", .2f, "delay", (i + 0.1) / 10d, "easeType", iTween.EaseType.linear, "islocal", true));
		}
	}

	public void Tween_Out()
	{
		for (int i = 0; i < Btns.Length; i++) {
			iTween.ScaleTo (Btns [i].gameObject, iTween.Hash ("x", 0, "y", 0, "time", .1f, "delay", (i + 1) / 10f, "easeType", iTween.EaseType.linear, "islocal", true));
		}
		
		UtilityRS.myScript.SetActiveWithDelay(BlackAlpha,false,0.2f);

	}

	#endregion
}
