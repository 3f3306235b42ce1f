/*
 * Drives the language picker. languageList holds row objects in the same order as
 * languageSetup.languagesList, and each row has a marker at child index 2. createLangPanels
 * renames the rows to uppercase language names and marks the current one. langSelectionScreen and
 * Closepage swap the picker with the two enablepages objects and keep langListOpen in step.
 * selectLang applies a choice through languageSetup.setLanguage and saves it.
 */
using UnityEngine;


using System.Collections.Generic;

using UnityEngine.UI;
public class languagePanel : MonoBehaviour {
	public GameObject mainLanguage, languageObj;

	public List<GameObject> languageList=new List<GameObject>();
	public Transform langParentObj;

	public float startPosY=0, diffY=0;
	public GameObject[] enablepages;
	void Awake(){
		// Uses languageSetup.CurrentlangIndex, which stays 0 until setLanguage finds a language.
		mainLanguage.GetComponentInChildren<Text> ().text = (languageList [languageSetup.CurrentlangIndex].GetComponentInChildren<Text> ().text);
	}

	void Start(){
		createLangPanels ();
	}

	void Update(){
	}
	public void createLangPanels(){
		diffY=70;

		// languageList must hold at least as many rows as there are languages; the name match here
		// ignores case.
		for (int i =0; i<languageSetup.langObj.languagesList.Count; i++) {
			languageList[i].name = languageSetup.langObj.languagesList[i].ToUpper();

			if(languageList[i].gameObject.name.ToUpper().Equals( languageSetup.langObj.localLanguage.ToUpper())){

				languageList[i].transform.GetChild(2).gameObject.SetActive(true);
			}
		}
	}

	public void Closepage(){
		languageObj.SetActive (false);
		enablepages[0].SetActive(true);
		enablepages[1].SetActive(true);
		langListOpen = false;
	}
	public static bool langListOpen = false;
	public void langSelectionScreen(){
		enablepages [0].SetActive (false);
		enablepages [1].SetActive (false);
		languageObj.SetActive (true);

		for (int i =0; i<languageSetup.langObj.languagesList.Count; i++) {
			print (languageSetup.langObj.localLanguage +"  -- aa : " + languageList[i].name);
			// This match is case-sensitive; selectLang stores the uppercase row name into
			// localLanguage, which is the form it matches.
			if(languageList[i].name.Equals( languageSetup.langObj.localLanguage)){

				languageList[i].transform.GetChild(2).gameObject.SetActive(true);
			}
		}

		langListOpen = true;
	}






	public void selectLang(GameObject langObj){

		for (int i =0; i<languageList.Count; i++) {

			// Rows are matched by their visible label, ignoring case; only the match shows its
			// marker, and its running tween is stopped so the pop-in scale restarts from zero.
			if(languageList[i].GetComponentInChildren<Text>().text.ToUpper().Equals(langObj.GetComponentInChildren<Text>().text.ToUpper())){

				languageList [i].transform.GetChild (2).gameObject.SetActive (true);
				iTween.Stop(languageList [i].transform.GetChild (2).gameObject );
				iTween.ScaleFrom(languageList [i].transform.GetChild (2).gameObject, iTween.Hash("x",0,"y",0,"time",.3f));
                mainLanguage.GetComponentInChildren <Text>().text = (languageList [i].GetComponentInChildren <Text>().text );
				// setLanguage lowercases the name it receives, and the next two lines then save
				// and store the uppercase row name.
				languageSetup.langObj.setLanguage (languageList [i].gameObject.name);
				PlayerPrefs.SetString ("selectedLanguage",  languageList [i].gameObject.name);
				languageSetup.langObj.localLanguage = languageList [i].gameObject.name;
            }
			else{
				languageList[i].transform.GetChild(2).gameObject.SetActive(false);

			}
		}
		// Reopening the picker keeps it on screen and leaves langListOpen true after a choice.
		langSelectionScreen ();
	}
}
