/*
 * A page that hides itself at start; Open closes the level-complete page and shows this one, and
 * rating or closing moves on to the next level.
 */
using UnityEngine;
using UnityEngine.UI;

public class RatePage : MonoBehaviour {

	private static RatePage _instance;

	public static RatePage Instance {
		get {
			if(_instance == null) {
				_instance = GameObject.FindObjectOfType<RatePage>();
			}
			
			return _instance;
		}
	}
	
	public Text Description;
	
	// Use this for initialization
	void Start () {
		// Cached before hiding, because the FindObjectOfType fallback in Instance does not return
		// inactive objects.
		_instance = this;
		gameObject.SetActive (false);
	}
	
	public void RateClick()
	{
		// OpenNextLevel is looked up by name and runs after 1.8 seconds, whereas Close calls it at
		// once.
		LevelCompletePage.Instance.Invoke ("OpenNextLevel",1.8f);
	}
	
	public void SetDetails()
	{
	}
	
	public void Open()
	{
		LevelCompletePage.Instance.Close ();
		SetDetails ();
		gameObject.SetActive (true);
	}
	
	public void Close()
	{
		LevelCompletePage.Instance.OpenNextLevel ();
	}
}
