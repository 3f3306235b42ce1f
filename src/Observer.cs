/*
 * Base for components that follow the active language. Enabled instances sit in
 * LanguageHandler.observers, and on enable each receives the text for key unless a scene is
 * loading.
 */
using UnityEngine;
using UnityEngine.UI;

 

public abstract class Observer :MonoBehaviour {
	public string key ;

	public abstract void OnLanguageChanged(string value);

	void OnEnable()
    {
        LanguageHandler.observers.Add(this);
        if (!LanguageHandler.isSceneLoading)
        {
            OnLanguageChanged(LanguageHandler.GetCurrentLanguageText(key));
        }
    }

	void OnDisable()
    {
        LanguageHandler.observers.Remove(this);
    }

}
