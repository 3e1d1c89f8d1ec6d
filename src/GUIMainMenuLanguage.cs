/*
 * Shows a localized label image centred at screen fractions and lowered by adHeight. The image is
 * picked from languageGUI by the "Language" preference in Start and again every frame, so it
 * follows a language chosen elsewhere.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIMainMenuLanguage : MonoBehaviour
{
	public float rappLargSchermo;

	public float larghezza;

	public float altezza;

	public Texture2D[] languageGUI;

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
		guiTexture.texture = languageGUI[language];
		larghezza = Screen.width * rappLargSchermo;
		altezza = larghezza * rappAltLarg;
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		// Pixel insets count y upward from the bottom, so subtracting adHeight moves the label
		// down by that many pixels.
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
		guiTexture.texture = languageGUI[language];
	}
}
