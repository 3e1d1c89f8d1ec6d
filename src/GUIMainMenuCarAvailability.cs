using UnityEngine;

[System.Serializable]
public class GUIMainMenuCarAvailability : MonoBehaviour {

	//SPECIFIC CAR INFO
	public int carIndex;
	public int carPrice;
	public int language = 0;
	
	//GLOBAL CARS KEY
	public string[] carsKey;
	
	//FOR RESOLUTION
	public float rappLargSchermo;
	public float larghezza;			
	public float altezza;
	
	//TEXTURES
	public Texture2D[] selectedTexture;
	public Texture2D[] availableTexture;
	public Texture2D[] blockedTexture;
	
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
	
	public void Start () {
		language = PlayerPrefs.GetInt("Language", 0);
		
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
		
		//SET THE CAR STATUS
		UpdateCarAvailability();
	}
	
	public void Update () {
		//RESOLUTION PERCENTAGE
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		//INITIAL WORKING POSITION
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza - adHeight - (altezza * wordOrder), larghezza, altezza);
	}
	
	/// <summary>
	/// Order matters: the selected car shows as selected before checking if it is owned. A nonzero
	/// value under carsKey[carIndex] means available, anything else locked.
	/// </summary>
	public void UpdateCarAvailability() {
		//CHECK IF ENGLISH OR ITALIAN IS THE CHOSEN LANGUAGE
		language = PlayerPrefs.GetInt("Language", 0);
		
		//UPDATE THE CAR STATUS
		if (carIndex == PlayerPrefs.GetInt("SelectedCar", 0)) {
			guiTexture.texture = selectedTexture[language];	
		} else if (PlayerPrefs.GetInt(carsKey[carIndex], 0) != 0) {
			guiTexture.texture = availableTexture[language];
		} else {
			guiTexture.texture = blockedTexture[language];
		}
		
	}
	
	public void SetCarPrice(int newCarPrice) {
		carPrice = newCarPrice;
	}
	
	/// <summary>
	/// Refreshes the texture at once so the status matches the new car without waiting for Start.
	/// </summary>
	public void SetCarIndex(int newCarIndex) {
		carIndex = newCarIndex;
		
		UpdateCarAvailability();
	}
	
}
