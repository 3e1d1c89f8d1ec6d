/*
 * Draws a pause button as a GUI texture sized from the screen width and anchored to a
 * screen-relative point, lowered by an ad-height offset. It sends StartPause to the pause manager
 * when tapped or when Escape is pressed. Start works out the offset and the size once; Update
 * re-anchors the button every frame and swaps the pressed and released textures.
 */
using UnityEngine;

public class GamePauseButton : MonoBehaviour {

	public AudioClip buttonClickedAudio;
	
	public int language;
	
	public float rappLargSchermo;
	
	public float larghezza;
	public float altezza;
	
	public Texture2D buttonUp;
	public Texture2D buttonDown;
	
	public GameObject pauseManagerObj;
	
	public float rappAltLarg;
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	
	public float xPos;
	public float yPos;
	
	public int adHeight;
	public float density;
	
	// Use this for initialization
	public void Start () {
	
		density = MobclixAndroid.getScreenDensity();
		
		// A reported density of zero would make the offset zero, so it falls back to 1.
		if(density == 0)
			density = 1;  
		
		if(Screen.height < 720)
			adHeight = 50;
		else
			adHeight = 90;
			
		// Example: a 600 px tall screen at density 2 gives 50 * 2 = 100 px.
		adHeight = (int)(adHeight * density);
		
		
		guiTexture.texture = buttonUp;
		
		larghezza = Screen.width * rappLargSchermo;
		
		altezza = larghezza * rappAltLarg;
		
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		// The left edge centres the button on xPos, and the top edge sits adHeight below yPos.
		guiTexture.pixelInset = new Rect((xPos - (larghezza/2)), (yPos -  (altezza) - adHeight), larghezza, altezza);
	}
	
	// Update is called once per frame
	public void Update () {
	
		// Only the anchor is recomputed each frame; width and height keep their Start values.
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		
		guiTexture.pixelInset = new Rect((xPos - (larghezza/2)), (yPos -  (altezza) - adHeight), larghezza, altezza);
		
		if(Input.GetKeyDown(KeyCode.Escape))
			RequestPause();
		
		// Each touch overwrites the texture, so with several touches the last one in the list
		// decides which texture shows.
		foreach(Touch t in Input.touches){
            if(guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled){
                guiTexture.texture = buttonDown;
            } else if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended){
				
				RequestPause();
				
				guiTexture.texture = buttonUp;
			} else {
				guiTexture.texture = buttonUp;
            }
        }
	}
	
	public void RequestPause(){
		pauseManagerObj.SendMessage("StartPause");
	}
	

}
