/*
 * Shows a localized text image with its left edge at a screen fraction, not centred, stacked
 * downward by wordOrder. The image and the position are refreshed every frame from the "Language"
 * preference and the screen size.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIMainMenuWords : MonoBehaviour
{
	public int language;

	public float rappLargSchermo;

	public float larghezza;

	public float altezza;

	public Texture2D[] wordsTexture;

	public float rappAltLarg;

	public float rappSchermoXPos;

	public float rappSchermoYPos;

	public float xPos;

	public float yPos;

	public int adHeight;

	public float wordOrder;

	public virtual void Start()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		guiTexture.texture = wordsTexture[language];
		larghezza = Screen.width * rappLargSchermo;
		altezza = larghezza * rappAltLarg;
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		// y equals yPos minus the height, adHeight and height times wordOrder. With yPos 600,
		// height 40, adHeight 0 and wordOrder 2 this gives 480, so each step of wordOrder moves
		// the image down one height.
		guiTexture.pixelInset = new Rect(xPos, yPos - altezza - adHeight - altezza * wordOrder, larghezza, altezza);
	}

	public virtual void Update()
	{
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos, yPos - altezza - adHeight - altezza * wordOrder, larghezza, altezza);
		CheckLanguageTexture();
	}

	public virtual void CheckLanguageTexture()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		guiTexture.texture = wordsTexture[language];
	}
}
