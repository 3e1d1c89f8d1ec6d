/*
 * Displays a language-specific instruction image at a screen-relative position without handling
 * touches. Start sets the texture and the size, with the height taken as the width times
 * rappLargAlt. Each frame Update re-centers the image and reassigns the texture from the stored
 * language, so a language change shows on the next frame.
 */
using System;
using UnityEngine;
[Serializable]
public class GUIMainMenuTip : MonoBehaviour
{
	public float rappLargSchermo;
	public float larghezza;
	public float altezza;
	public GameObject actionObj;
	public string eventName;
	public float rappLargAlt;
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	public float xPos;
	public float yPos;
	public int language;
	public Texture2D[] instructionWord;
	public virtual void Start()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		guiTexture.texture = instructionWord[language];
		larghezza = Screen.width * rappLargSchermo;
		// For example, a width of 300 with rappLargAlt 0.4 gives a height of 120.
		altezza = larghezza * rappLargAlt;
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
	}
	public virtual void Update()
	{
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
		CheckLanguageTexture();
	}
	public virtual void CheckLanguageTexture()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		// The stored language index must be within instructionWord, since it is used without a
		// bounds check.
		guiTexture.texture = instructionWord[language];
	}
}
