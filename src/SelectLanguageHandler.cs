/*
 * Links a UI dropdown to LanguageHandler. Awake opens the dropdown on the current language index.
 * SelectLanguage passes on the caption text shown, but only while MyAdsManager.myScript exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectLanguageHandler : MonoBehaviour {
	public Dropdown dropDownListMultiLanguage;
	void Awake()
    {
        dropDownListMultiLanguage.value = LanguageHandler.currentLanguageIndex;
	}
    public void SelectLanguage()
    {
        if (MyAdsManager.myScript)
        {
            LanguageHandler.Instance.SetLanguageIndex(dropDownListMultiLanguage.captionText.text);
        }
    }
}
