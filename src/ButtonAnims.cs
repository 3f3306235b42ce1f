using UnityEngine;

/// <summary>
/// Scales a page's buttons in and out the way the Tween_* panels do.
/// </summary>
public class ButtonAnims : MonoBehaviour {

	public GameObject[] Btns;

	public void CallAllAnims()
	{
		for (int i=0; i<Btns.Length; i++) 
		{
			iTween.ScaleTo(Btns[i].gameObject,iTween.Hash("x",1,"y",1,"time",0.25f,"delay",(i+0.1f)/Btns.Length,"easeType",iTween.EaseType.easeOutBounce,"islocal",true));
		}
	}

	public void ReverseAll()
	{
		for (int i=0; i<Btns.Length; i++) 
		{
			iTween.ScaleTo(Btns[i].gameObject,iTween.Hash("x",0,"y",0,"time",0.1f,"delay",0,"easeType",iTween.EaseType.easeOutBounce,"islocal",true));
		}
	}
}
