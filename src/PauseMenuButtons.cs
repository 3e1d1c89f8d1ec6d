/*
 * Draws one pause-menu button as a GUI texture centred on a screen-relative anchor, with textures
 * chosen by the saved language. On a tap it ends the pause, reloads the level or returns to the
 * menu, depending on buttonOrder.
 */
using UnityEngine;

public class PauseMenuButtons : MonoBehaviour {

	public AudioClip buttonClickedAudio;
	
	public int language;
	
	public float rappLargSchermo;
	
	public float larghezza;
	public float altezza;
	
	public Texture2D[] buttonUp;
	public Texture2D[] buttonDown;
	
	public int buttonOrder;
	public GameObject actionObj;
	public string eventName;
	
	public GameObject pauseManagerObj;
	
	public GameObject exitManagerObj;
	
	public float rappAltLarg;
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	
	public float xPos;
	public float yPos;
	// Use this for initialization
	public void Start () {
	
		// The saved language is used as an index, so buttonUp and buttonDown need an entry for
		// every stored language value.
		language = PlayerPrefs.GetInt("Language", 0);
		
		guiTexture.texture = buttonUp[language];
		
		larghezza = Screen.width * rappLargSchermo;
		
		altezza = larghezza * rappAltLarg;
		
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		// The rect is centred on xPos and yPos in both directions, unlike the pause button, which
		// hangs below its anchor.
		guiTexture.pixelInset = new Rect((xPos - (larghezza/2)), (yPos -  (altezza)/2), larghezza, altezza);
	}
	
	// Update is called once per frame
	public void Update () {
	
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		
		guiTexture.pixelInset = new Rect((xPos - (larghezza/2)), (yPos -  (altezza)/2), larghezza, altezza);
		
		
		foreach(Touch t in Input.touches){
            if(guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled){
                guiTexture.texture = buttonDown[language];
            } else if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended){
				// 0 resumes, 1 restarts, and any other value quits to the menu.
				if(buttonOrder == 0)
					ResumeGame();
				else if (buttonOrder == 1)
					RestartGame();
				else
					QuitToMenu();
					
				guiTexture.texture = buttonUp[language];
			} else {
				guiTexture.texture = buttonUp[language];
            }
        }
	}
	
	public void ResumeGame(){
		Debug.Log("ResumeGame");
		// PauseMenuManager.FinishPause reverses both object lists and sets Time.timeScale back to
		// 1.
		pauseManagerObj.SendMessage("FinishPause");
	}
	
	public void RestartGame(){
		// Reloads the currently loaded scene; Time.timeScale is not changed here.
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void QuitToMenu(){
		// ExitManager.ToMenu saves prefs and loads MainMenu.
		exitManagerObj.SendMessage("ToMenu");
	}
}
