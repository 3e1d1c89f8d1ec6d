using UnityEngine;

[System.Serializable]
public class GUIMainMenuCarName : MonoBehaviour {

	//SPECIFIC CAR INFO
	public int carIndex;
	
	//FOR RESOLUTION
	public float rappLargSchermo;
	public float larghezza;			
	public float altezza;
	
	//TEXTURES
	public Texture2D[] carNameTexture;
	
	//TEXTURE DIMENSION PROPORTION
	public float rappAltLarg;
	
	//RESOLUTION PERCENTAGE
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	
	//GUI BUTTON POSITION
	public float xPos;
	public float yPos;
	
	public int adHeight;
	public float wordOrder;
	
	/// <summary>
	/// Uses the same position formula as the availability label, so equal adHeight and different
	/// wordOrder values stack them.
	/// </summary>
	public void Start () {
		//GET THE CURRENT CAR USED, THANKS TO THE SAVED VARIABLES	
		carIndex = PlayerPrefs.GetInt("SelectedCar", 0);
		
		//RESOLUTION DEPENDENT DIMENSION
		larghezza = Screen.width * rappLargSchermo;
		altezza = larghezza * rappAltLarg;
		
		//RESOLUTION PERCENTAGE
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		//SET THE SIZE AND POSITION OF THE BUTTON
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza - adHeight - (altezza * wordOrder), larghezza, altezza);
		
		//SET THE CAR NAME
		UpdateDisplayedName();
	}
	
	public void Update () {
		//RESOLUTION PERCENTAGE
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		//INITIAL WORKING POSITION
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza - adHeight - (altezza * wordOrder), larghezza, altezza);
	}
	
	public void UpdateDisplayedName() {
		//UPDATE THE CAR NAME
		guiTexture.texture = carNameTexture[carIndex];
	}
	
	public void SetCarIndex(int newCarIndex) {
		carIndex = newCarIndex;
		UpdateDisplayedName();
	}	
	
}
