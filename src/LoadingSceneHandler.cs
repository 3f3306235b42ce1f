using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Script of the scene "LoadingScene" that every scene change passes through.
/// </summary>
public class LoadingSceneHandler : MonoBehaviour {

	void Start()
	{
		SceneManager.LoadScene (GlobalVariables.sSceneToBeLoaded);
	}
}
