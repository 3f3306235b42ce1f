/*
 * Holds the exit screen as a single object that survives scene loads, and later code reaches it
 * through the static Obj set in Awake. The exit view is the Exitcam camera together with
 * newExitBG. showNewExitU5 turns both of them on, and hideAllChildrens turns both off. Awake and
 * both hide methods call hideAllChildrens.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitPage : MonoBehaviour {
	public GameObject Close, BG, AllFriends, AppFriends, Send, SelectAll, Tint;
	public static ExitPage Obj;
	public Camera Exitcam,PopupCamera,ScrollCamera;
	public GameObject InviteBtn;
    public GameObject newExitBG = null;
    public GameObject ExitImg = null;
    public GameObject FriendListPopup;
    public GameObject FeedBackBtn;
	 void Awake()
	 {
		Obj=this;	

		DontDestroyOnLoad (gameObject);
          
        hideAllChildrens ();
	}
    public void ShowBGAskLives()
    {
        Debug.Log("ExitPage SHowGAskLives");
		Close.SetActive (true);
		BG.SetActive (true); 
		AllFriends.SetActive (true);
		Send.SetActive (true);
		SelectAll.SetActive (true);
		Tint.SetActive (true);
		AppFriends.SetActive(true);
    }
    public void HideInviteOnly()
    {
        // hideAllChildrens switches off only newExitBG and Exitcam, so anything ShowBGAskLives
        // turned on stays active here.
        hideAllChildrens();
        ExitImg.SetActive(true);
    }
	public void showNewExitU5(){
		Debug.Log("---- showNewExitU5-----");
        Exitcam.gameObject.SetActive(true);
        newExitBG.SetActive(true);
		Debug.Log("Quarebex Normal Quit");
	}

    public void hideNewExitU5()
    {
        Debug.Log("---- hideNewExitU5-----");
        hideAllChildrens ();
    }

    void hideAllChildrens()
    {
        newExitBG.SetActive(false);
        Exitcam.gameObject.SetActive(false);
    }
}
