using UnityEngine;

[System.Serializable]
public class GUIMainMenuAchievements : MonoBehaviour {
	
	//OBJECTS TO MOVE WHEN CLICKED
	public GameObject objectToMove;
	public GameObject movePosition;
	
	//FOR RESOLUTION
	public float rappLargSchermo;
	public float larghezza;			
	public float altezza;
	
	//BUTTON TEXTURES
	public Texture2D[] buttonUp;
	public Texture2D[] buttonDown;
	
	public int language = 0;
	
	//TEXTURE DIMENSION PROPORTION
	public float rappAltLarg;
	 
	//RESOLUTION PERCENTAGE
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	
	//GUI BUTTON POSITION
	public float xPos;
	public float yPos;
	
	public void Start () {
		//CHECK IF ENGLISH OR ITALIAN IS THE CHOSEN LANGUAGE
		language = PlayerPrefs.GetInt("Language", 0);
		
		//SET THE TEXTURE OF THE BUTTON WITH 0 AS ENGLISH AND 1 AS ITALIAN
		guiTexture.texture = buttonUp[language];	
		
		//RESOLUTION DEPENDENT DIMENSION
		larghezza = Screen.width * rappLargSchermo;
		altezza = larghezza * rappAltLarg;
		
		//RESOLUTION PERCENTAGE
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		//SET THE SIZE AND POSITION OF THE BUTTON
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
	}
	
	/// <summary>
	/// Position and size are set only in Start, so unlike other buttons this one does not follow
	/// later screen size changes.
	/// </summary>
	public void Update () {
		foreach (Touch t in Input.touches) {
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended) {
				//BUTTON CLICKED
				guiTexture.texture = buttonDown[language];	
			} else if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended) {
				//BUTTON UNCLICKED
				guiTexture.texture = buttonUp[language];
				
				//SEND MESSAGE TO GAMEOBJECT WITH THE PROPER NEW POSITION
				objectToMove.SendMessage("ChangePosition", movePosition.transform);
			} else {
				//DEFAULT TEXTURE				
				guiTexture.texture = buttonUp[language];
			}
		}	

		// Language is read after the touch loop, so a language change shows from the next frame.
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
	
}
