/*
 * Shows a touch button whose texture pair is picked by the saved "Language" preference, and sends
 * a named message to actionObj when a touch ends over it. Position is recomputed each frame from
 * screen fractions, while size is fixed in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIMainMenuSelect : MonoBehaviour
{
	public AudioClip buttonClickedAudio;
	public int language;
	public float rappLargSchermo;
	public float larghezza;
	public float altezza;
	public Texture2D[] buttonUp;
	public Texture2D[] buttonDown;
	public GameObject actionObj;
	public string eventName;
	public float rappAltLarg;
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	public float xPos;
	public float yPos;
	public virtual void Start()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		guiTexture.texture = buttonUp[language];
		larghezza = Screen.width * rappLargSchermo;
		// Height follows width by rappAltLarg, so a ratio of 0.5 on a 200-pixel width gives a
		// 100-pixel-tall button.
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
		foreach(Touch t in Input.touches)
		{
			if(guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended)
			{
				guiTexture.texture = buttonDown[language];
			}
			else if(guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended)
			{
				guiTexture.texture = buttonUp[language];
				actionObj.SendMessage(eventName);
			}
			else
			{
				guiTexture.texture = buttonUp[language];
			}
		}
		CheckLanguageTexture();
	}
	public virtual void CheckLanguageTexture()
	{
		// Re-reading the preference each frame lets a language change elsewhere show at once; with
		// no touches the button falls back to its up texture.
		language = PlayerPrefs.GetInt("Language", 0);
		if(Input.touchCount == 0)
		{
			guiTexture.texture = buttonUp[language];
		}
	}
}
