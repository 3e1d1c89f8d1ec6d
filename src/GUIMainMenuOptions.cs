/*
 * Shows a language-aware touch button that, once released, asks objectToMove to move to
 * movePosition by SendMessage. Start reads the language and fixes the button size from the screen
 * width. Update re-centers the button each frame, shows the pressed image while a finger rests on
 * it, and lets CheckLanguageTexture restore the released image when no touches remain.
 */
using System;
using UnityEngine;
[Serializable]
public class GUIMainMenuOptions : MonoBehaviour
{
	public GameObject objectToMove;
	public GameObject movePosition;
	public AudioClip buttonClickedAudio;
	public float rappLargSchermo;
	public float larghezza;
	public float altezza;
	public Texture2D[] buttonUp;
	public Texture2D[] buttonDown;
	public int language;
	public GameObject actionObj;
	public string eventName;
	public float rappAltLarg;
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	public float xPos;
	public float yPos;
	/// <summary>
	/// The language stored under "Language" indexes both texture arrays, defaulting to 0 when
	/// unset.
	/// </summary>
	public virtual void Start()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		guiTexture.texture = buttonUp[language];
		larghezza = Screen.width * rappLargSchermo;
		altezza = larghezza * rappAltLarg;
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
	}
	public virtual void Update()
	{
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
		// A touch outside the button sets the released image even if another touch is pressing it;
		// order in Input.touches decides.
		foreach (Touch t in Input.touches)
		{
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended)
				guiTexture.texture = buttonDown[language];
			else
				if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended)
				{
					guiTexture.texture = buttonUp[language];
					// Movement is left entirely to the receiver's ChangePosition handler; this
					// component only passes the target transform.
					objectToMove.SendMessage("ChangePosition", movePosition.transform);
				}
				else
					guiTexture.texture = buttonUp[language];
		}
		CheckLanguageTexture();
	}
	public virtual void CheckLanguageTexture()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		if (Input.touchCount == 0)
			guiTexture.texture = buttonUp[language];
	}
}
