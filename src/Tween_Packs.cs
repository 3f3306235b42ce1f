/*
 * Opens and closes the packs popup: Tween_In fades the backdrop to 0.95 alpha, a little darker
 * than the other popups, and bounces the buttons in one by one, while Tween_Out reverses both at
 * once.
 */
using UnityEngine;
using UnityEngine.UI;
public class Tween_Packs : MonoBehaviour {

	public static Tween_Packs myScript;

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
		AlphaScript.AlphFade (AlphaBG, 0.95f, 0.25f, 0, iTween.EaseType.linear, true);

		for (int i=0; i<Btns.Length; i++) 
		{
			// With 3 buttons the delays are about 0.033, 0.367 and 0.7 s.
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
