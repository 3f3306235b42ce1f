/*
 * Shows the discount popup on start when the ads manager reports that it is due, filling in the
 * discounted price, the original price and the offer text. Tween_In fades the backdrop to 0.9
 * alpha and bounces the buttons in with staggered delays, and Tween_Out fades it out and shrinks
 * the buttons at once.
 */
using UnityEngine;
using UnityEngine.UI;
public class Tween_Discount : MonoBehaviour {

	public static Tween_Discount myScript;

	public GameObject[] Btns;
	public GameObject AlphaBG;

	public Text Text_External;
	public Text Text_DiscountPrice;
	public Text Text_OriginalPrice;

	void Awake () {
		myScript = this;
	}

	// Use this for initialization
	void Start () {

		if (MyAdsManager.myScript && MyAdsManager.myScript.Is_DiscountPopUp ()) {
			MyAdsManager.myScript.Set_InAppPrice (Text_DiscountPrice, 9);
			MyAdsManager.myScript.Set_InAppPrice (Text_OriginalPrice, 3);

			Text_External.text = MyAdsManager.myScript.DiscountText ();


			Tween_In ();
		}
	}

	public void Tween_In()
	{
		AlphaScript.AlphFade (AlphaBG, 0.9f, 0.25f, 0, iTween.EaseType.linear, true);

		for (int i=0; i<Btns.Length; i++) 
		{
			// With 2 buttons the delays are 0.05 s and 0.55 s.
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
}
