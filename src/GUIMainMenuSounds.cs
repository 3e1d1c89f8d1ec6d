/*
 * Shows a localized label image, centred at screen fractions and lowered by adHeight. The image
 * comes from soundsGUI by the "Language" preference, read in Start and again every frame, so it
 * follows a language switch.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIMainMenuSounds : MonoBehaviour
{
	public float rappLargSchermo;

	public float larghezza;

	public float altezza;

	public Texture2D[] soundsGUI;

	public int language;

	public float rappAltLarg;

	public float rappSchermoXPos;

	public float rappSchermoYPos;

	public float xPos;

	public float yPos;

	public int adHeight;

	public virtual void Start()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		guiTexture.texture = soundsGUI[language];
		larghezza = Screen.width * rappLargSchermo;
		altezza = larghezza * rappAltLarg;
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		// Width comes from the screen width and height from the width times rappAltLarg.
		// Subtracting half of each centres the rect on xPos, yPos.
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2 - adHeight, larghezza, altezza);
	}

	public virtual void Update()
	{
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2 - adHeight, larghezza, altezza);
		CheckLanguageTexture();
	}

	public virtual void CheckLanguageTexture()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		guiTexture.texture = soundsGUI[language];
	}
}
