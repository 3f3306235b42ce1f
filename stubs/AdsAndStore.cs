// Stand-ins for the ad, rating, sharing and in-app store services the game calls (an ads SDK and a
// billing plug-in), which are not rebuilt here. They log what the service would be asked, play no
// video and sell nothing: every purchase answers unpaid, and nothing is unlocked or credited here.
using System;
using UnityEngine;
using UnityEngine.UI;

public class MyAdsManager : MonoBehaviour
{
	public static MyAdsManager myScript;

	/// <summary>
	/// Whether the store says a discount pop-up is due; only a test sets it.
	/// </summary>
	public static bool DiscountDue;

	/// <summary>
	/// The store's prices by item index; items 9 and 3 are the discounted and original price.
	/// </summary>
	public static string[] InAppPrices = { "$0.99", "$1.99", "$2.99", "$4.99", "$0.99", "$1.99", "$2.99", "$3.99", "$4.99", "$2.49" };

	public string Discount_Text = "50% OFF";

	void Awake()
	{
		myScript = this;
		DontDestroyOnLoad (gameObject);
	}

	public void MenuAd(int playedCount) { Debug.Log ("ads: menu ad, played " + playedCount); }
	public void IngameAd(int playedCount) { Debug.Log ("ads: in-game ad, played " + playedCount); }
	public void LevelCompAd(int playedCount) { Debug.Log ("ads: level complete ad, played " + playedCount); }
	public void CheckRate(int count, int every) { Debug.Log ("ads: rate check " + count + "/" + every); }
	public void CheckShare(int count, int every) { Debug.Log ("ads: share check " + count + "/" + every); }
	public void CheckAch_Unlock() { Debug.Log ("ads: achievement check"); }
	public void Push_LB(int score) { Debug.Log ("ads: leaderboard score " + score); }

	public void Set_InAppPrice(Text text, int index)
	{
		text.text = InAppPrices [index];
	}

	public bool Is_DiscountPopUp()
	{
		return DiscountDue;
	}

	public string DiscountText()
	{
		return Discount_Text;
	}
}

public class BtnAct_AdsRelated : MonoBehaviour
{
	public static BtnAct_AdsRelated myScript;

	void Awake()
	{
		myScript = this;
	}

	/// <summary>
	/// Plays no video: every video counts as watched to the end and is reported to train selection.
	/// </summary>
	public void Call_RewardVideo(eADS_STATE state)
	{
		Debug.Log ("ads: reward video " + state + " finished");
		if (state == eADS_STATE.REWARDED_ADS)
			TrainSelectionHandler.Instance.checkVideoUnlockButtons ();
		else if (state == eADS_STATE.VIDEO_ADS)
			TrainSelectionHandler.Instance.GiveMoneyForRewardVideo ();
	}

	public void Call_MoreGames() { Debug.Log ("ads: more games"); }
	public void Call_FbShare() { Debug.Log ("ads: share"); }

	public void Call_PuchaseCheck(int item)
	{
		Debug.Log ("store: item " + item + " not paid");
	}
}

public class AdsManager
{
	public static AdsManager Instance = new AdsManager ();

	/// <summary>
	/// Whether the player has rated the game; only a test sets it.
	/// </summary>
	public bool IsRated;
}

public class ExternalInterfaceHandler
{
	public static ExternalInterfaceHandler Instance = new ExternalInterfaceHandler ();

	public void OnExternalCallFromGame(eBUTTON_CALL_STATE state, string data, Action<eBUTTON_CALL_STATE, string> callback, eACHIEVEMENTS_STATE achievement, eADS_STATE ad)
	{
		Debug.Log ("store: " + state + " not paid");
		callback (state, "FAILED");
	}

	public string getStringForBuyButtons(int item)
	{
		return MyAdsManager.InAppPrices [item];
	}
}
