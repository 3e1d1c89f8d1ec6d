/*
 * Checks once at start whether a web page can be fetched and keeps flags for ads and game over.
 * When leaving to the menu it removes the ad object unless game over already did, saves prefs and
 * loads MainMenu.
 */
using UnityEngine;
using System.Collections;

public class ExitManager : MonoBehaviour {
	public GameObject adsRunningObj;
	public bool activeInternet;
	public bool tapForTapAd;
	public bool gameOver;
	
	public void Start(){
		StartCoroutine(ChekInternet());
	}
	
	/// <summary>
	/// DestroyBanners sets gameOver after destroying adsRunningObj, so this check avoids a second
	/// Destroy.
	/// </summary>
	public void ToMenu(){
		if(!gameOver)
			Destroy(adsRunningObj);
		PlayerPrefs.Save();
		Application.LoadLevel("MainMenu");
	}
	
	public IEnumerator ChekInternet(){
		WWW mywww = new WWW ("http://www.google.it/");
		yield return mywww;
		// Any download error, including no connection, leaves activeInternet false.
		if(string.IsNullOrEmpty(mywww.error)){
        	activeInternet = true;
        } else {
        	activeInternet = false;
        }
	}
	
	public void SetTapForTapAd(bool newValue){
		tapForTapAd = newValue;
	}
	
	public void DestroyBanners(){
		gameOver = true;
		Destroy(adsRunningObj);
	}
}
