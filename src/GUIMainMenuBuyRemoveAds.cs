/*
 * Works as the same localized push button as GUIMainMenuBuy, with one difference. The button
 * removes itself at start once the "RemoveAds" preference is set. While active, a touch held on it
 * shows buttonDown for the saved language, and a touch lifted on it sends eventName to actionObj.
 * Size comes from the screen width in Start, and the position follows screen fractions every
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIMainMenuBuyRemoveAds : MonoBehaviour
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
		// Only the value 1 hides the button. Any other value, including the default 0, keeps it. A
		// deactivated object no longer runs Update, so it can't be tapped.
		if (PlayerPrefs.GetInt("RemoveAds", 0) == 1)
		{
			gameObject.SetActive(false);
		}
	}

	public virtual void Update()
	{
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
		// The last touch in the array sets the shown state, pressed or up.
		for (int i = 0; i < Input.touches.Length; i++)
		{
			if (guiTexture.HitTest(Input.touches[i].position) && Input.touches[i].phase != TouchPhase.Ended)
			{
				guiTexture.texture = buttonDown[language];
			}
			else if (guiTexture.HitTest(Input.touches[i].position) && Input.touches[i].phase == TouchPhase.Ended)
			{
				guiTexture.texture = buttonUp[language];
				// actionObj must have a component with a method named eventName.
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
		// The texture is reset to the up image only with no finger down, so a press in progress
		// isn't undone.
		language = PlayerPrefs.GetInt("Language", 0);
		if (Input.touchCount == 0)
		{
			guiTexture.texture = buttonUp[language];
		}
	}
}
