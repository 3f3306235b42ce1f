/*
 * Scales the level complete buttons in and out with no backdrop fade; Tween_In waits 1.25 seconds,
 * then bounces all the buttons in together.
 */
using UnityEngine;
public class Tween_LC : MonoBehaviour {

	public static Tween_LC myScript;

	public GameObject[] Btns;
	public GameObject AlphaBG;

	#region  UNITY  BUILT_IN METHODS

	void Awake()
	{
		myScript = this;
	}


	#endregion

	#region Custom METHODS

	public void Tween_In()
	{
		for (int i=0; i<Btns.Length; i++) 
		{
			iTween.ScaleTo(Btns[i].gameObject,iTween.Hash("x",1,"y",1,"time",0.2f,"delay",1.25f,"easeType",iTween.EaseType.easeOutBounce,"islocal",true));
		}
	}

	public void Tween_Out()
	{
		for (int i=0; i<Btns.Length; i++) 
		{
			iTween.ScaleTo(Btns[i].gameObject,iTween.Hash("x",0,"y",0,"time",0.1f,"delay",0,"easeType",iTween.EaseType.easeOutBounce,"islocal",true));
		}

	}

	#endregion
}
