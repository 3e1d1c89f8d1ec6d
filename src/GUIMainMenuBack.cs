using UnityEngine;

[System.Serializable]
public class GUIMainMenuBack : MonoBehaviour {

	//OBJECTS TO MOVE WHEN CLICKED
	public GameObject objectToMove;
	public GameObject movePosition;
	
	//BUTTON CLICKED SOUND
	public AudioClip buttonClickedAudio;
	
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
	
	//AD MANAGER REQUIRED DURING ESC PRESSED
	public MenuAdsManager adsManagerScript;
	
	//ADS MANAGER GAMEOBJECT REQUIRED DURING ESC PRESSED
	public GameObject adsManagerObj;
	
	/// <summary>
	/// adsManagerObj must be assigned and carry a MenuAdsManager, or Start fails before the button
	/// is sized.
	/// </summary>
	public void Start () {
		//ADSMANAGER FOR BACK
		adsManagerScript = (MenuAdsManager)adsManagerObj.GetComponent("MenuAdsManager");
		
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
	
		//MOVE WHENEVER ESCAPE IS PRESSED
		if (Input.GetKeyDown(KeyCode.Escape)) {
			objectToMove.SendMessage("ChangePosition", movePosition.transform);
		}
		
		foreach (Touch t in Input.touches) {
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled) {
				//BUTTON CLICKED
				guiTexture.texture = buttonDown[0];	
			} else if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended) {
				//BUTTON UNCLICKED
				guiTexture.texture = buttonUp[0];
				
				//SEND MESSAGE TO GAMEOBJECT WITH THE PROPER NEW POSITION
				objectToMove.SendMessage("ChangePosition", movePosition.transform);
			} else {
				//DEFAULT TEXTURE				
				guiTexture.texture = buttonUp[0];
			}
		}	
	}
	
}
