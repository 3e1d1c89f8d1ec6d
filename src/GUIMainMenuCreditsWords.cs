using UnityEngine;


[System.Serializable]
public class GUIMainMenuCreditsWords : MonoBehaviour {

	//FOR RESOLUTION
	public float rappLargSchermo;
	public float larghezza;			
	public float altezza;
	
	//OBJECT THAT RECEIVE THE EVENT
	public GameObject actionObj;
	
	//EVENT
	public string eventName;					
	
	//IMAGE ASPECT RATIO
	public float rappLargAlt;
	
	//RESOLUTION PERCENTAGE
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	
	//GUI BUTTON POSITION
	public float xPos;
	public float yPos;
	
	//LANGUAGE
	public int language = 0;
	
	//TEXT
	public Texture2D[] instructionWord;
	
	public void Start () {
		//CHECK THE PREFERRED LANGUAGE
		language = PlayerPrefs.GetInt("Language", 0);
		
		//LOAD INSTRUCTIONSTEXTURE
		guiTexture.texture = instructionWord[language];
	
		//RESOLUTION DEPENDENT DIMENSION
		larghezza = Screen.width * rappLargSchermo;
		// Here the ratio divides, unlike the buttons that multiply. Example: width 300 with
		// rappLargSchermo 0.3 on a 1000 pixel screen and rappLargAlt 3 gives height 100.
		altezza = larghezza / rappLargAlt;
		
		//RESOLUTION PERCENTAGE
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		//IMAGE DIMENSION AND WORKING POSITION
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
	}
	
	/// <summary>
	/// The texture is reassigned every frame, so a language change shows without restarting.
	/// instructionWord needs an entry for each stored language value.
	/// </summary>
	public void Update () {
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		//WORKING IMAGE DIMENSION AND POSITION
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
		
		//CHECK IF THE CHOSEN LANGUAGE HAS CHANGED
		CheckLanguageTexture();
	}
	
	public void CheckLanguageTexture() {
		//CHECK IF ENGLISH OR ITALIAN IS THE CHOSEN LANGUAGE
		language = PlayerPrefs.GetInt("Language", 0);
		
		//UPDATE THE IMAGE RELATED TO THE NEWLY SELECTED LANGUAGE
		guiTexture.texture = instructionWord[language];
	} 
	
}
