/*
 * Sets the sign-in Image's sprite from PlayGameServicesHandler's signed-in state; Awake publishes
 * the instance in Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuPageHandler : MonoBehaviour {

	public static MenuPageHandler Instance;

	public Image SignInButton;
	public Sprite SignedInSprite, SignedOutSprite;

	void Awake()
	{
		Instance = this;
	}

	public void CheckSingInTexture()
	{
		SignInButton.sprite = PlayGameServicesHandler.Instance.IsSignedIn () ? SignedInSprite : SignedOutSprite;
	}
}
