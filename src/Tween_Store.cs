/*
 * Opens and closes the store popup: Tween_In fades the backdrop to 0.9 alpha over 0.25 s and
 * bounces the buttons in with staggered delays, and Tween_Out fades it to 0 and shrinks every
 * button at once.
 */
using UnityEngine;
public class Tween_Store : MonoBehaviour {

	public static Tween_Store myScript;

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
		AlphaScript.AlphFade (AlphaBG, 0.9f, 0.25f, 0, iTween.EaseType.linear, true);

		for (int i=0; i<Btns.Length; i++) 
		{
			iTween.ScaleTo(Btns[i].gameObject,iTween.Hash("x",1,"y",1,"time",0.25f,"delay",(i+0.1f)/Btns.Length,"easeType",iTween.EaseType.easeOutBounce,"islocal",true));
		}
	}

	public void Tween_Out()
	{
		AlphaScript.AlphFade (AlphaBG, 0f, 0.1f, 0, iTween.EaseType.linear, false);

		for (int i=0; i<Btns.Length; i++) 
		{
			iTween.ScaleTo(Btns[i].gameObject,iTween.Hash("x",0,"y",0,"time",0.1f,"delay",0,"easeType",iTween.EaseType.easeOutBounce,"islocal",true));
		}

	}

	#endregion
}
