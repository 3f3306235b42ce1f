using UnityEngine;

public class TrainSelectionCamera : MonoBehaviour {

	public GameObject FadeImage;

	Transform lookTarget;

	void Update()
	{
		if (lookTarget)
			transform.LookAt (lookTarget);
	}

	/// <summary>
	/// Moves to cameraPos and keeps looking at lookTarget.
	/// </summary>
	public void ChangeTrainCamera(Transform cameraPos, Transform lookTarget)
	{
		this.lookTarget = lookTarget;
		iTween.MoveTo (gameObject, iTween.Hash ("position", cameraPos, "time", 1f, "easetype", iTween.EaseType.easeInOutQuad));
	}

	/// <summary>
	/// Fades the full-screen image in before a scene change.
	/// </summary>
	public void FadeToLoading()
	{
		AlphaScript.AlphFade (FadeImage, 1f, 0.5f, 0, iTween.EaseType.linear, true);
	}
}
