/*
 * Shows an instruction text image in the saved language, centred at fractions of the screen. Start
 * sizes it, and Update repositions it and rereads the "Language" preference every frame, so a
 * language switch shows at once.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIMainMenuInstructionWords : MonoBehaviour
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
		// Height divides the width by rappLargAlt, a width-to-height ratio, where other scripts
		// multiply. 200 wide with a ratio of 4 gives 50. A ratio of 0 gives an infinite height.
		altezza = larghezza / rappLargAlt;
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
		guiTexture.texture = instructionWord[language];
	}
}
