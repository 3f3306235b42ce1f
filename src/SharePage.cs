/*
 * A page that hides itself at start; Open closes the level-complete page and shows this one, and
 * sharing or closing moves on to the next level.
 */
using UnityEngine;
using UnityEngine.UI;

public class SharePage : MonoBehaviour {

	private static SharePage _instance;
	
	public static SharePage Instance {
		get {
			if(_instance == null) {
				_instance = GameObject.FindObjectOfType<SharePage>();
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

	public void ShareClick()
	{
		// OpenNextLevel is looked up by name and runs after 1.5 seconds, whereas Close calls it at
		// once.
		LevelCompletePage.Instance.Invoke ("OpenNextLevel",1.5f);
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
