/*
 * Hides the unlock-all-trains offer once every train is unlocked and, when the ads manager exists,
 * fills each price label by its index.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the object named "ShopCanvas".
/// </summary>
public class ButtonVisibilityForShopAndChangeText : MonoBehaviour {

	public GameObject Btn_UnlockAllTrains;
	public Text[] InAppTexts;

	public void CheckButtonVisibility()
	{
		if (GlobalVariables.AllTrainsUnlocked ())
			Btn_UnlockAllTrains.SetActive (false);

		if (MyAdsManager.myScript) {
			for (int ig = 0; ig < InAppTexts.Length; ig++) {
				MyAdsManager.myScript.Set_InAppPrice (InAppTexts [ig], ig);
			}
		}
	}
}
