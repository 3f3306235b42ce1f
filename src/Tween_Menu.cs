/*
 * Plays the main menu intro as soon as the object wakes: the top bar and title fade in, the title
 * shrinks from ten times its size, and the buttons bounce in one after another.
 */
using UnityEngine;
public class Tween_Menu : MonoBehaviour {

	public static Tween_Menu myScript;

	public GameObject Title;
	public GameObject[] Btns;
	public GameObject UpBar;

	#region  UNITY  BUILT_IN METHODS

	void Awake()
	{
		myScript = this;
		Tween_In ();
	}


	#endregion

	#region Custom METHODS

	public void Tween_In()
	{
		AlphaScript.AlphFade (UpBar, 0.9f, 0.25f, 0, iTween.EaseType.linear, true);
		AlphaScript.AlphFade (Title, 1f, 0.25f, 0, iTween.EaseType.linear, true);

		iTween.ScaleFrom (Title.gameObject, iTween.Hash ("x", 10, "y", 10, "time", .75f, "delay", 0, "easeType", iTween.EaseType.easeOutBounce, "islocal", true));


		for (int i=0; i<Btns.Length; i++) 
		{
			iTween.ScaleTo(Btns[i].gameObject,iTween.Hash("x",1,"y",1,"time",0.25f,"delay",(i+0.1f)/Btns.Length,"easeType",iTween.EaseType.easeOutBounce,"islocal",true));
		}
	}

	public void Tween_Out()
	{
		// The loop stops at Length - 1, so the last button keeps its scale.
		for (int i = 0; i < Btns.Length -1; i++) 
		{
			iTween.ScaleTo(Btns[i].gameObject,iTween.Hash("x",0,"y",0,"time",0.1f,"delay",0,"easeType",iTween.EaseType.linear,"islocal",true));
		}

	}

	#endregion
}
