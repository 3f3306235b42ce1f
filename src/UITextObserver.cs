/*
 * Writes the localized text into the UI Text component on the same GameObject on each change.
 */
using UnityEngine;
using UnityEngine.UI;

 

public class UITextObserver : Observer {
	 

	public override void OnLanguageChanged (string value)
	{
		gameObject.GetComponent<Text>().text = value;
	}
}
