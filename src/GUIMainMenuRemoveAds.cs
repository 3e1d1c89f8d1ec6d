/*
 * Shows a language-aware button that, when released, first sends CheckRemoveAds to removeAdsObj
 * and then sends ChangePosition with movePosition's transform to objectToMove. The size and
 * position are set once in Start; Update only handles touches and language.
 */
using System;
using UnityEngine;
[Serializable]
public class GUIMainMenuRemoveAds : MonoBehaviour
{
	public GameObject objectToMove;
	public GameObject movePosition;
	public GameObject removeAdsObj;
	public float rappLargSchermo;
	public float larghezza;
	public float altezza;
	public Texture2D[] buttonUp;
	public Texture2D[] buttonDown;
	public int language;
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
		// The position is not refreshed here, so a later change to the screen size leaves the
		// button where Start put it.
		foreach (Touch t in Input.touches)
		{
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended)
				guiTexture.texture = buttonDown[language];
			else
				if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended)
				{
					guiTexture.texture = buttonUp[language];
					// This runs before the move, so removeAdsObj can update its state before the
					// view changes.
					removeAdsObj.SendMessage("CheckRemoveAds");
					objectToMove.SendMessage("ChangePosition", movePosition.transform);
				}
				else
					guiTexture.texture = buttonUp[language];
		}
		CheckLanguageTexture();
	}
	public virtual void CheckLanguageTexture()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		if (Input.touchCount == 0)
			guiTexture.texture = buttonUp[language];
	}
}
