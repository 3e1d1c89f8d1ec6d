using UnityEngine;


[System.Serializable]
public class GUIMainMenu : MonoBehaviour {

	//FOR RESOLUTION
	public float rappLargSchermo;
	public float larghezza;			
	public float altezza;
	
	//BUTTON TEXTURES
	public Texture2D[] buttonUp;
	public Texture2D[] buttonDown;
	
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
	
	/// <summary>
	/// Always uses index 0 and never reads the language, so the button shows the same image
	/// whatever language is chosen.
	/// </summary>
	public void Start () {
		
		//SET THE TEXTURE OF THE BUTTON WITH 0 AS ENGLISH AND 1 AS ITALIAN
		guiTexture.texture = buttonUp[0];
	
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
	
		// A release over the button only restores the up image; this button starts no action.
		foreach (Touch t in Input.touches) {
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled) {
				//BUTTON CLICKED
				guiTexture.texture = buttonDown[0];	
			} else if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended) {
				//BUTTON UNCLICKED
				guiTexture.texture = buttonUp[0];
			} else {
				//DEFAULT TEXTURE				
				guiTexture.texture = buttonUp[0];
			}
		}	
	}
	
}
