using UnityEngine;

[System.Serializable]
public class FreeMoneyWarning : MonoBehaviour {

	//BUTTON CLICKED SOUND
	public AudioClip buttonClickedAudio;
	
	//FOR RESOLUTION
	public float rappLargSchermo;
	public float larghezza;			
	public float altezza;
	
	//BUTTON TEXTURES
	public Texture2D[] warningTexture;
	
	//LANGUAGE VARIABLE
	public int language = 0;
	
	//TEXTURE DIMENSION PROPORTION
	public float rappAltLarg;
	
	 
	//RESOLUTION PERCENTAGE
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	
	//GUI BUTTON POSITION
	public float xPos;
	public float yPos;
	
	//AD HEIGHT AND HALF SCREEN HEIGHT TO PLACE THE CLICKED WARNING OUT OF VIEW
	public int adHeight;
	
	//GAMEOBJECTS TO DEACTIVATE WHEN PRESSED, SO YOU CAN HIDE MANY BUTTONS IN ONE CLICK
	public GameObject[] objsToDeactivate;
	
	public void Start () {
		//CHECK IF ENGLISH OR ITALIAN IS THE CHOSEN LANGUAGE
		language = PlayerPrefs.GetInt("Language", 0);
		
		//SET THE TEXTURE OF THE BUTTON WITH 0 AS ENGLISH AND 1 AS ITALIAN
		guiTexture.texture = warningTexture[language];	
		
		//RESOLUTION DEPENDENT DIMENSION
		larghezza = Screen.width * rappLargSchermo;
		altezza = larghezza * rappAltLarg;
		
		//RESOLUTION PERCENTAGE
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		//SET THE SIZE AND POSITION OF THE BUTTON
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2 - adHeight, larghezza, altezza);
	}
	
	public void Update () {
		//RESOLUTION PERCENTAGE
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		//INITIAL WORKING POSITION
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2 - adHeight, larghezza, altezza);
	
		foreach (Touch t in Input.touches) {
			// The empty branch ignores touches still in progress; only a touch ending on the
			// warning hides it.
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended) {
			} else if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended) {
				//HIDE THE WARNING AND ACTIVATE THE OTHER OBJECTS
				ActivateObjects();
			}
		}	

		// This runs after the touch loop even if ActivateObjects has just deactivated this object
		// in the same frame.
		CheckLanguageTexture();
	}
	
	public void CheckLanguageTexture() {
		//CHECK IF ENGLISH OR ITALIAN IS THE CHOSEN LANGUAGE
		language = PlayerPrefs.GetInt("Language", 0);
		
		//SET THE TEXTURE OF THE BUTTON WITH 0 AS ENGLISH AND 1 AS ITALIAN
		guiTexture.texture = warningTexture[language];		
	}
	
	/// <summary>
	/// Every entry in objsToDeactivate must be assigned, or the loop fails before this object is
	/// hidden.
	/// </summary>
	public void ActivateObjects() {
		//ACTIVATE ALL THE BUTTONS THAT HAS TO BE ACTIVATED WHEN THIS GUI BUTTON (PRESS BACK) IS PRESSED
		for (int i = 0; i < objsToDeactivate.Length; i++) {
			objsToDeactivate[i].active = true;
		}
		
		// This object is deactivated last, so the other objects are already active when it
		// disappears.
		gameObject.active = false;
	}
}
