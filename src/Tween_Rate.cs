/*
 * Animates two popups that follow the same pattern: the TweenRate1 methods drive AlphaBG and Btns,
 * and the TweenRate2 methods drive AlphaBG2 and Btns2. Each In call fades its backdrop to 0.9
 * alpha over 0.25 s and bounces its buttons to full scale with staggered delays, and each Out call
 * fades the backdrop to 0 over 0.1 s and shrinks its buttons at once. The two sets share no state,
 * so either popup can open while the other stays hidden.
 */
using UnityEngine;
public class Tween_Rate : MonoBehaviour {
	public static Tween_Rate myScript;

	public GameObject[] Btns;
	public GameObject AlphaBG;

	public GameObject AlphaBG2;
	public GameObject[] Btns2;

	#region  UNITY  BUILT_IN METHODS

	void Awake()
	{
		myScript = this;
	}

	#endregion

	#region Custom METHODS

	public void TweenRate1_In()
	{
		AlphaScript.AlphFade (AlphaBG, 0.9f, 0.25f, 0, iTween.EaseType.linear, true);

		for (int i=0; i<Btns.Length; i++) 
		{
			iTween.ScaleTo(Btns[i].gameObject,iTween.Hash("x",1,"y",1,"time",0.25f,"delay",(i+0.1f)/Btns.Length,"easeType",iTween.EaseType.easeOutBounce,"islocal",true));
		}
	}

	public void TweenRate1_Out()
	{
		AlphaScript.AlphFade (AlphaBG, 0f, 0.1f, 0, iTween.EaseType.linear, false);

		for (int i=0; i<Btns.Length; i++) 
		{
			iTween.ScaleTo(Btns[i].gameObject,iTween.Hash("x",0,"y",0,"time",0.1f,"delay",0,"easeType",iTween.EaseType.easeOutBounce,"islocal",true));
		}
	}
	public void TweenRate2_In()
	{
		AlphaScript.AlphFade (AlphaBG2, 0.9f, 0.25f, 0, iTween.EaseType.linear, true);

		for (int i=0; i<Btns2.Length; i++) 
		{
			iTween.ScaleTo(Btns2[i].gameObject,iTween.Hash("x",1,"y",1,"time",0.25f,"delay",(i+0.1f)/Btns2.Length,"easeType",iTween.EaseType.easeOutBounce,"islocal",true));
		}
	}

	public void TweenRate2_Out()
	{
		AlphaScript.AlphFade (AlphaBG2, 0f, 0.1f, 0, iTween.EaseType.linear, false);

		for (int i=0; i<Btns2.Length; i++) 
		{
			iTween.ScaleTo(Btns2[i].gameObject,iTween.Hash("x",0,"y",0,"time",0.1f,"delay",0,"easeType",iTween.EaseType.easeOutBounce,"islocal",true));
		}
	}

	#endregion
}
