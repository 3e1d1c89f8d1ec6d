/*
 * Shows the first two language buttons on request. When a language is picked it hides them, saves
 * FirstTime as 1 so the intro skips this step later, and asks introWarningObj to load the menu.
 */
using UnityEngine;

public class IntroManager : MonoBehaviour {

	public GameObject[] languageButtonsObj;
	public GameObject introWarningObj;
	public GameObject introManager;
	// Use this for initialization
	public void Start () {
	
	}
	
	public void ShowLanguageButtons (){
		languageButtonsObj[0].active = true;
		languageButtonsObj[1].active = true;
	}
	
	public void LanguageSelected(){
		languageButtonsObj[0].active = false;
		languageButtonsObj[1].active = false;
		PlayerPrefs.SetInt("FirstTime", 1);
		introWarningObj.SendMessage("LoadMainMenu");
	}
}
