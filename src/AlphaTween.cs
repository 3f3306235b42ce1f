using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the alpha of the object's Image. AlphaScript.AlphFade adds one on every call, so every
/// AlphaTween of the object gets each step and does the same with it.
/// </summary>
public class AlphaTween : MonoBehaviour {

	/// <summary>
	/// objActive true activates obj before the fade; false deactivates it once faded.
	/// </summary>
	public void ApplyAlphaTween(GameObject obj, float alphaTo, float time, float delay, iTween.EaseType easeType, bool objActive)
	{
		if (objActive)
			obj.SetActive (true);
		iTween.ValueTo (obj, iTween.Hash ("from", obj.GetComponent<Image> ().color.a, "to", alphaTo, "time", time, "delay", delay, "easetype", easeType, "onupdate", "SetAlpha", "oncomplete", "OnFadeComplete", "oncompleteparams", objActive));
	}

	void SetAlpha(float alpha)
	{
		Color c = GetComponent<Image> ().color;
		GetComponent<Image> ().color = new Color (c.r, c.g, c.b, alpha);
	}

	void OnFadeComplete(bool objActive)
	{
		if (!objActive)
			gameObject.SetActive (false);
	}
}
