/*
 * Works as one choice in a sounds setting group, like the language buttons. Lifting a touch on it
 * saves soundsID as the "Sounds" preference. It shows soundsGUI[1] while the saved value equals
 * soundsID, and soundsGUI[0] otherwise. Buttons with other IDs read the same preference every
 * frame, so they lose their highlight.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIMainMenuSoundsButton : MonoBehaviour
{
	public AudioClip buttonClickedAudio;

	public float rappLargSchermo;

	public float larghezza;

	public float altezza;

	public Texture2D[] soundsGUI;

	public int sounds;

	public int soundsID;

	public float rappAltLarg;

	public float rappSchermoXPos;

	public float rappSchermoYPos;

	public float xPos;

	public float yPos;

	public int adHeight;

	public virtual void Start()
	{
		sounds = PlayerPrefs.GetInt("Sounds", 0);
		// "Sounds" defaults to 0, so the button whose soundsID is 0 starts highlighted when
		// nothing is saved.
		if (sounds == soundsID)
		{
			guiTexture.texture = soundsGUI[1];
		}
		else
		{
			guiTexture.texture = soundsGUI[0];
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
			// Only a touch lifted inside the button counts as a choice.
			if (!guiTexture.HitTest(Input.touches[i].position) || Input.touches[i].phase != TouchPhase.Ended)
			{
				continue;
			}
			if (guiTexture.HitTest(Input.touches[i].position) && Input.touches[i].phase == TouchPhase.Ended)
			{
				PlayerPrefs.SetInt("Sounds", soundsID);
			}
		}
		CheckLanguageTexture();
	}

	/// <summary>
	/// Despite its name, this method reads the "Sounds" preference and compares it with soundsID.
	/// The language plays no part here.
	/// </summary>
	public virtual void CheckLanguageTexture()
	{
		sounds = PlayerPrefs.GetInt("Sounds", 0);
		if (sounds == soundsID)
		{
			guiTexture.texture = soundsGUI[1];
		}
		else
		{
			guiTexture.texture = soundsGUI[0];
		}
	}
}
