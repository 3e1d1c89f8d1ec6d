/*
 * Fades its material in from transparent and then out again. When the fade-out ends, it shows the
 * language buttons on a first launch or otherwise hands off to the main-menu loader. The ShowOn
 * and ShowOff coroutines flip the two flags after half-second pauses, and Update moves the alpha
 * according to whichever flag is set.
 */
using UnityEngine;
using System.Collections;

public class RenretoIntro : MonoBehaviour {

	public bool showOn;
	public bool showOff;
	public GameObject introManagerObj;
	public Texture2D[] loadingTexture;
	public GameObject introWarningObj;
	
	// Use this for initialization
	public void Start () {
		Color color = renderer.material.color;
		color.a = 0;
		renderer.material.color = color;
		StartCoroutine(ShowOn());	
	
	}
	
	// Update is called once per frame
	public void Update () {
	
		if(showOn){
				Color color = renderer.material.color;
				// At deltaTime / 2.5, a full fade from 0 to 1 takes about 2.5 seconds.
				color.a = color.a + Time.deltaTime /2.5f;
				renderer.material.color = color;
				if(renderer.material.color.a > 0.99f){
					StartCoroutine(ShowOff());
				}
		} else if (showOff){
				Color color = renderer.material.color;
				color.a = color.a - Time.deltaTime /2.5f;
				renderer.material.color = color;
				if(renderer.material.color.a < 0.01f){
					// FirstTime stays 0 until IntroManager.LanguageSelected stores 1.
					if(PlayerPrefs.GetInt("FirstTime", 0) == 0){
						introManagerObj.SendMessage("ShowLanguageButtons");
					} else {
						LoadMainMenu();
					}
				}
		}
	}
	
	public IEnumerator ShowOn(){
		yield return new WaitForSeconds(0.5f);
		showOn = true;
		showOff = false;
	}
	
	public IEnumerator ShowOff(){
		yield return new WaitForSeconds(0.5f);
		showOff = true;
		showOn = false;
	}
	
	public void LoadMainMenu(){
		introWarningObj.SendMessage("LoadMainMenu");
	}
}
