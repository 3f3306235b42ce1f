/*
 * Drives the main menu: it sets the sound button sprite from the saved flag, starts ads, price
 * labels and a sign-in label refresh when an ads manager exists, and loads the chosen mode through
 * the loading scene. SetCoins saves the new coin total to PlayerPrefs, then the label tweens from
 * the old total to the new one through SetCashValue.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
///  This Script Buttons and Texts
/// </summary>
public class MenuManager : MonoBehaviour {

	public static MenuManager myScript;

	public GameObject Btn_PromoCode;
	public GameObject Btn_Rate;
	public Text Btn_SignIn;

	public Text[] InAppTexts;

	public Text[] Text_TotalCoins;

	private int tempcoins;
	// Sound Button sprite 
	public Image _SoundBtn;
	public Sprite[] _SoundSpr;


	#region UNITY  BUILT_IN METHODS

	void Awake () {
		myScript = this;
	}

	// Use this for initialization
	void Start () {
		// A flag of 1 shows sprite index 1; any other value, including an unset key read as 0,
		// shows index 0.
		if (PlayerPrefs.GetInt (GlobalVariables.sSoundsString) == 1) {

			_SoundBtn.sprite = _SoundSpr [1];
			Debug.Log ("Sound On");
				
		} else {
			_SoundBtn.sprite = _SoundSpr [0];
			Debug.Log ("Sound off");

		}


		if (RS_SetPrefsHash.myScript)
			RS_SetPrefsHash.myScript.SetHashPrefs_Int (MyGamePrefs.PlayedCount, 0);

		if (MyAdsManager.myScript) {
			MyAdsManager.myScript.MenuAd (PlayerPrefs.GetInt (MyGamePrefs.PlayedCount));

			// Refreshes the sign-in label every 2 seconds after a 1 second wait, only when the ads
			// manager exists.
			InvokeRepeating ("CheckSignInText", 1f, 2f);


			// Label i gets in-app price i, so InAppTexts order must match the in-app list.
			for (int ig = 0; ig < InAppTexts.Length; ig++) {
				MyAdsManager.myScript.Set_InAppPrice (InAppTexts [ig], ig);
			}

			Check_Rate ();
		}

		// tempcoins is still 0 here, so the label counts up from 0 to the saved total.
		SetCoinsText();
	}

	#endregion

	#region Custom Methods

	public void Check_Rate () {

		if(AdsManager.Instance.IsRated)
		Btn_Rate.gameObject.SetActive (false);

	}

	public void CheckSignInText()
	{
		if (PlayGameServicesHandler.Instance.IsSignedIn())
		{
			Btn_SignIn.text = LanguageHandler.GetCurrentLanguageText("signout");
		}
		else
		{
			Btn_SignIn.text = LanguageHandler.GetCurrentLanguageText("signin");
		}
	}


	public void Check_GameMode (int _val)
	{
		// Mode 1 goes to train selection, mode 2 straight to car gameplay; any other value does
		// nothing.
		if (_val == 1) {
			
			MyGamePrefs.SelectedMode = _val;

			GlobalVariables.sSceneToBeLoaded = "TrainSelection";
			SceneManager.LoadScene("LoadingScene");

		} else if (_val == 2) {
			
			MyGamePrefs.SelectedMode = _val;
			GlobalVariables.sSceneToBeLoaded = "GamePlay_Car";
			SceneManager.LoadScene("LoadingScene");
		}
	}

	#region COINS_TEXT

	public void SetCoinsText ()
	{
		iTween.ValueTo (gameObject, iTween.Hash ("from", tempcoins, "to", GetCoins (), "time", 1, "delay", 0, "easetype", iTween.EaseType.linear, "onupdate", "SetCashValue", "oncomplete", "OnTextFadeComplete", "oncompletetarget", gameObject));
	}

	public void SetCashValue (int _val)
	{
		Text_TotalCoins [0].text = string.Empty + _val;
	}

	public int GetCoins ()
	{
		return PlayerPrefs.GetInt (GlobalVariables.sTotalCoinsAvaliable);
	}

	public void SetCoins (int _Cash)
	{
		int t_PrevCash = PlayerPrefs.GetInt (GlobalVariables.sTotalCoinsAvaliable);
		tempcoins = t_PrevCash;


		// Example: saved 1200 plus 500 stores 1700, and the label counts from 1200 to 1700 over
		// one second.
		int t_Cash = _Cash + t_PrevCash;

		PlayerPrefs.SetInt (GlobalVariables.sTotalCoinsAvaliable, t_Cash);
		SetCoinsText ();
	}

	#endregion

	/// <summary>
	/// this method is used to toggle sound
	/// </summary>
	public void onSoundButtonCheck() {
		SoundController .Instance.ChangeSoundState();

		// Read after ChangeSoundState so the sprite shows the new state.
		if (PlayerPrefs.GetInt (GlobalVariables.sSoundsString) == 1) {

			_SoundBtn.sprite = _SoundSpr [1];
			Debug.Log ("Sound On");

		} else {
			_SoundBtn.sprite = _SoundSpr [0];
			Debug.Log ("Sound off");

		}
	}


	#endregion
}
