/*
 * Fades a game object's alpha by attaching an AlphaTween component and handing it the target
 * alpha, duration, delay, easing and active flag.
 */
using UnityEngine;

public class AlphaScript : MonoBehaviour {

	

	public GameObject CurrentObject; 

	public static bool IsNeedObjectFalse;

	public static void AlphFade(GameObject TweenObj,float AlphaTo,float TweenTime,float DelayTime,iTween.EaseType EaseType,bool ObjActive)
	{

		TweenObj.AddComponent<AlphaTween> ();
		TweenObj.GetComponent<AlphaTween> ().ApplyAlphaTween (TweenObj, AlphaTo, TweenTime, DelayTime, EaseType, ObjActive);

	}
	 


}
