using UnityEngine;
using System.Collections;

[System.Serializable]
public class GUIMainMenuFollowUs : MonoBehaviour {

	//FOR RESOLUTION
	public float rappLargSchermo;
	public float larghezza;			
	public float altezza;
	
	//OBJECT THAT RECEIVE THE EVENT
	public GameObject actionObj;
	
	//EVENT
	public string eventName;	
	
	//TEXTURE DIMENSION PROPORTION
	public float rappAltLarg;
	
	//RESOLUTION PERCENTAGE
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	
	//GUI BUTTON POSITION
	public float xPos;
	public float yPos;
	
	//INTERNET
	public bool activeInternet;
	
	//TEXTURE
	public Texture2D followCoins;
	public Texture2D follow;
	
	//CHECK INTERNET AVAILABILITY
	public void Awake () {
		// Started in Awake so the check is already running when Start sets the first texture.
		StartCoroutine(ChekInternet());
	}
	 
	public void Start () {
	
		//SET THE INITIAL TEXTURE OF THE BUTTON
		guiTexture.texture = followCoins;	
	
		//RESOLUTION DEPENDENT DIMENSION
		larghezza = Screen.width * rappLargSchermo;
		altezza = larghezza * rappAltLarg;
		
		//RESOLUTION PERCENTAGE
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		//SET THE SIZE AND POSITION OF THE BUTTON
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
	}
	
	public void Update () {
		//RESOLUTION PERCENTAGE
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		//INITIAL WORKING POSITION
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);

		foreach (Touch t in Input.touches) {
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended) {
				//BUTTON CLICKED
			} else if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended) {
				//BUTTON UNCLICKED
				Clicked();
			}

		}	
	}
	
	public IEnumerator ChekInternet() {
        WWW mywww = new WWW("http://www.google.it/");
        yield return mywww;
        if (string.IsNullOrEmpty(mywww.error)) {
        	activeInternet = true;
        } else {
	        activeInternet = false;
        }
        
        // The texture reflects the saved follow flag whether or not the connection check
        // succeeded; activeInternet is only stored.
        if (PlayerPrefs.GetInt("FollowTwitter", 0) != 0) {
			guiTexture.texture = follow;	        
        } else {
        	guiTexture.texture = followCoins;
        }
    }    
    
	public void Clicked() {
		// A missing coin total counts as 5000, so the first reward writes 7500.
		int currentMoney = PlayerPrefs.GetInt("TotalCoins", 5000);
		
		// The flag is saved before the coins, so the 2500 bonus is granted only once, on the first
		// click. The page opens on every click.
		if (PlayerPrefs.GetInt("FollowTwitter", 0) == 0) {
			PlayerPrefs.SetInt("FollowTwitter", 1);
			
			currentMoney += 2500;
			PlayerPrefs.SetInt("TotalCoins", currentMoney);
			
			guiTexture.texture = follow;
		}
		
		Application.OpenURL("https://twitter.com/renreto");			  	
   } 
	 

	
}
