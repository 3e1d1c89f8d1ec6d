/*
 * Drives a localized push button. While a touch is held on it, the button shows buttonDown. When a
 * touch is lifted on it, it sends the message named by eventName to actionObj. Both state textures
 * are indexed by the "Language" preference. Size is fixed in Start from the screen width, and the
 * centre is recomputed every frame from screen fractions.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIMainMenuBuy : MonoBehaviour
{
	public GameObject objectToMove;

	public GameObject movePosition;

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
		// Each touch overwrites the texture, so with several touches the last one in Input.touches
		// decides which state shows.
		for (int i = 0; i < Input.touches.Length; i++)
		{
			if (guiTexture.HitTest(Input.touches[i].position) && Input.touches[i].phase != TouchPhase.Ended)
			{
				guiTexture.texture = buttonDown[language];
			}
			else if (guiTexture.HitTest(Input.touches[i].position) && Input.touches[i].phase == TouchPhase.Ended)
			{
				guiTexture.texture = buttonUp[language];
				// eventName must name a method on a component of actionObj. The message is sent
				// once for each touch lifted on the button in this frame.
				actionObj.SendMessage(eventName);
			}
			else
			{
				guiTexture.texture = buttonUp[language];
			}
		}
		// With no touch, the up texture follows the saved language.
		CheckLanguageTexture();
	}

	public virtual void CheckLanguageTexture()
	{
		// The language is reread every frame, but the texture is reset only when no finger is
		// down, so a held press keeps its pressed image.
		language = PlayerPrefs.GetInt("Language", 0);
		if (Input.touchCount == 0)
		{
			guiTexture.texture = buttonUp[language];
		}
	}
}
