/*
 * Works as the language choice buttons of GUIMainMenuLanguageButton, used during the intro.
 * Lifting a touch on one saves languageID as the "Language" preference and tells introManagerObj
 * by a "LanguageSelected" message. The highlighted image, languageGUI[1], shows while the saved
 * language matches languageID. Position and size follow screen fractions and adHeight as in the
 * sibling buttons.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIMainMenuLanguageButtonIntro : MonoBehaviour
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

	public GameObject introManagerObj;

	public virtual void Start()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		// A language of 0 is assumed when none is saved, so the button with ID 0 starts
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
			if (!guiTexture.HitTest(Input.touches[i].position) || Input.touches[i].phase != TouchPhase.Ended)
			{
				continue;
			}
			if (guiTexture.HitTest(Input.touches[i].position) && Input.touches[i].phase == TouchPhase.Ended)
			{
				PlayerPrefs.SetInt("Language", languageID);
				// introManagerObj needs a LanguageSelected method. The preference is written
				// first, so that handler already reads the new value.
				introManagerObj.SendMessage("LanguageSelected");
			}
		}
		// Refreshes the highlight after any change made in the loop above.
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
