using UnityEngine;


[System.Serializable]
public class GUIMainMenuACHLDB : MonoBehaviour {

	//FOR RESOLUTION
	public float rappLargSchermo;
	public float larghezza;			
	public float altezza;
	
	//BUTTON TEXTURES
	public Texture2D[] buttonUp;
	public Texture2D[] buttonDown;
	
	//TEXTURE DIMENSION PROPORTION
	public float rappAltLarg;
	
	//RESOLUTION PERCENTAGE
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	
	//GUI BUTTON POSITION
	public float xPos;
	public float yPos;
	
	//LANGUAGE VARIABLE
	public int language = 0;
	
	//IS AN ACHIEVEMENT OR A LEADERBOARD
	public bool isAchievement;
	public string leaderboardID;
	
	public void Start () {
		//CHECK IF ENGLISH OR ITALIAN IS THE CHOSEN LANGUAGE
		language = PlayerPrefs.GetInt("Language", 0);
		
		//SET THE TEXTURE OF THE BUTTON WITH 0 AS ENGLISH AND 1 AS ITALIAN
		guiTexture.texture = buttonUp[language];
		
		//RESOLUTION DEPENDENT DIMENSION
		larghezza = Screen.width * rappLargSchermo;
		// Height follows width, so the button keeps its image proportion. Example: width 1000,
		// rappLargSchermo 0.2, rappAltLarg 0.5 gives 200 by 100 pixels.
		altezza = larghezza * rappAltLarg;
		
		//RESOLUTION PERCENTAGE
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		//SET THE SIZE AND POSITION OF THE BUTTON
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
	}
	
	/// <summary>
	/// Position is recomputed every frame so the button follows screen size changes, but the size
	/// stays as computed in Start.
	/// </summary>
	public void Update () {
		//RESOLUTION PERCENTAGE
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		//INITIAL WORKING POSITION
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
	
		foreach (Touch t in Input.touches) {
			// Each touch overwrites the texture, so with several touches the last one in the list
			// decides which image shows.
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended) {
				//BUTTON CLICKED
				guiTexture.texture = buttonDown[language];	
			} else if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended) {
				//BUTTON UNCLICKED
				guiTexture.texture = buttonUp[language];
				// Clicked runs on release over the button only, once per ended touch.
				Clicked();
			} else {
				//DEFAULT TEXTURE				
				guiTexture.texture = buttonUp[language];
			}
		}	

		// Reading the language after the touch loop means a change shows from the next frame.
		// buttonUp and buttonDown need an entry for every stored language value.
		CheckLanguageTexture();
	}
	
	public void CheckLanguageTexture() {
		//CHECK IF ENGLISH OR ITALIAN IS THE CHOSEN LANGUAGE
		language = PlayerPrefs.GetInt("Language", 0);
		//NO TOUCH: SHOW THE UP IMAGE OF THAT LANGUAGE
		if (Input.touchCount == 0) {
			guiTexture.texture = buttonUp[language];
		}
	}
	
	public void Clicked() {
		//MAIN FUNCTION THAT HANDLES THE BUTTON ACTIONS
	}
	
}
