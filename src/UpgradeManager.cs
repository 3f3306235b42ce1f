/*
 * Runs the upgrade screen's coin label and its in-app price labels. Start fills price label i with
 * in-app entry i + 4 when an ads manager exists. SetCoins adds to the saved PlayerPrefs total,
 * then SetCoinsText tweens the label from the previous total to the new one, calling SetCashValue
 * on each update.
 */
using UnityEngine;
using UnityEngine.UI;
public class UpgradeManager : MonoBehaviour {

	public static UpgradeManager myScript;

	public Text Text_TotalCoins;

	public Text[] InAppTexts;

	#region  UNITY  BUILT_IN METHODS

	void Awake ()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start () {

		if (MyAdsManager.myScript) {
			
			for (int ig = 0; ig < InAppTexts.Length; ig++) {
				
				MyAdsManager.myScript.Set_InAppPrice (InAppTexts [ig], ig + 4); //Make Sure the Order with HashTable_InApps
			}
		}

	}


	#endregion

	#region COINS_TEXT

	public void SetCoinsText ()
	{
		// Before any SetCoins call tempcoins is 0, so the tween starts counting from 0.
		iTween.ValueTo (gameObject, iTween.Hash ("from", tempcoins, "to", GetCoins (), "time", 1, "delay", 0, "easetype", iTween.EaseType.linear, "onupdate", "SetCashValue", "oncomplete", "OnTextFadeComplete", "oncompletetarget", gameObject));
	}

	public void SetCashValue (int _val)
	{
		Text_TotalCoins.text = string.Empty + _val;
	}

	public int GetCoins ()
	{
		return PlayerPrefs.GetInt (GlobalVariables.sTotalCoinsAvaliable);
	}

	public void SetCoins (int _Cash)
	{
		int t_PrevCash = PlayerPrefs.GetInt (GlobalVariables.sTotalCoinsAvaliable);
		tempcoins = t_PrevCash;


		int t_Cash = _Cash + t_PrevCash;
		PlayerPrefs.SetInt (GlobalVariables.sTotalCoinsAvaliable, t_Cash);
		SetCoinsText ();
	}

	#endregion

	#region CUSTOM_VARS
	private int tempcoins;
	#endregion


}
