using UnityEngine;

[System.Serializable]
public class GUIMainMenuFollowUsNoMoney : MonoBehaviour {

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
	
	//TEXTURE
	public Texture2D follow;

	public void Start () {
		//SET THE TEXTURE OF THE BUTTON
		guiTexture.texture = follow;	
	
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

	/// <summary>
	/// Only opens the page and gives no coins, unlike the follow button with a reward.
	/// </summary>
	public void Clicked() {
		//OPEN THE FOLLOW LINK
		Application.OpenURL("https://twitter.com/renreto");			  	
   } 
	 
}
