/*
 * Works as one language choice in a group of buttons. Lifting a touch on it saves languageID as
 * the "Language" preference. It shows languageGUI[1] while the saved language equals languageID,
 * and languageGUI[0] otherwise. Every button with a different ID reads the same preference each
 * frame, so choosing one unhighlights the rest on that frame or the next.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIMainMenuLanguageButton : MonoBehaviour
{
	public AudioClip buttonClickedAudio;

	public float rappLargSchermo;

	public float larghezza;

	public float altezza;

	public Texture2D[] languageGUI;

	public int language;

	public int languageID;

	public float rappAltLarg;

	public float rappSchermoXPos;

	public float rappSchermoYPos;

	public float xPos;

	public float yPos;

	public int adHeight;

	public virtual void Start()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		// With nothing saved the language is 0, so the button whose languageID is 0 starts
		// highlighted.
		if (language == languageID)
		{
			guiTexture.texture = languageGUI[1];
		}
		else
		{
			guiTexture.texture = languageGUI[0];
		}
		larghezza = Screen.width * rappLargSchermo;
		altezza = larghezza * rappAltLarg;
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2 - adHeight, larghezza, altezza);
	}

	public virtual void Update()
	{
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2 - adHeight, larghezza, altezza);
		for (int i = 0; i < Input.touches.Length; i++)
		{
			// Only touches lifted inside the button count, so dragging off before release selects
			// nothing.
			if (!guiTexture.HitTest(Input.touches[i].position) || Input.touches[i].phase != TouchPhase.Ended)
			{
				continue;
			}
			if (guiTexture.HitTest(Input.touches[i].position) && Input.touches[i].phase == TouchPhase.Ended)
			{
				PlayerPrefs.SetInt("Language", languageID);
			}
		}
		// Runs after the touch loop so a new choice is highlighted in the same frame.
		CheckLanguageTexture();
	}

	public virtual void CheckLanguageTexture()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		if (language == languageID)
		{
			guiTexture.texture = languageGUI[1];
		}
		else
		{
			guiTexture.texture = languageGUI[0];
		}
	}
}
