/*
 * Shows a language-specific touch button at a screen-relative spot and, when a touch is released
 * over it, checks for a network connection before going on. Start sizes and places the texture
 * once. Update keeps it centered and swaps the pressed and released images. On success
 * ChekInternet asks objectToMove to go to movePosition. On failure it shows freeMoneyWarningObj
 * and switches off objsToDeactivate and this button.
 */
using System;
using UnityEngine;
[Serializable]
public class GUIMainMenuFreeMoney : MonoBehaviour
{
	public GameObject objectToMove;
	public GameObject movePosition;
	public AudioClip buttonClickedAudio;
	public float rappLargSchermo;
	public float larghezza;
	public float altezza;
	public Texture2D[] buttonUp;
	public Texture2D[] buttonDown;
	public int language;
	public GameObject actionObj;
	public string eventName;
	public float rappAltLarg;
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	public float xPos;
	public float yPos;
	public bool activeInternet;
	public GameObject freeMoneyWarningObj;
	public GameObject[] objsToDeactivate;
	/// <summary>
	/// Height follows width, so the aspect ratio holds on any screen. For example, an 800 px width
	/// with rappLargSchermo 0.25 and rappAltLarg 0.5 gives 200 by 100, and rappSchermoXPos 0.5 puts
	/// the center at x 400, so the inset starts at 300.
	/// </summary>
	public virtual void Start()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		// The stored language index must be valid for both buttonUp and buttonDown.
		guiTexture.texture = buttonUp[language];
		larghezza = Screen.width * rappLargSchermo;
		altezza = larghezza * rappAltLarg;
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
	}
	public virtual void Update()
	{
		// Only the center is recomputed here, so the size set in Start stays fixed if the screen
		// changes.
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
		// Every touch overwrites the texture, so with several touches the last one in the list
		// decides the image; each touch released over the button starts a separate check.
		foreach (Touch t in Input.touches)
		{
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended)
				guiTexture.texture = buttonDown[language];
			else
				if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended)
				{
					guiTexture.texture = buttonUp[language];
					StartCoroutine(ChekInternet());
				}
				else
					guiTexture.texture = buttonUp[language];
		}
		// Runs after the touch loop, so the released image and any language change are applied
		// once all fingers are lifted.
		CheckLanguageTexture();
	}
	public virtual void CheckLanguageTexture()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		if (Input.touchCount == 0)
			guiTexture.texture = buttonUp[language];
	}
	public virtual System.Collections.IEnumerator ChekInternet()
	{
		// Only success or failure of the download is used; the page content is ignored.
		WWW mywww = new WWW("http://www.google.it/");
		yield return mywww;
		if (string.IsNullOrEmpty(mywww.error))
		{
			activeInternet = true;
			objectToMove.SendMessage("ChangePosition", movePosition.transform);
		}
		else
		{
			activeInternet = false;
			freeMoneyWarningObj.active = true;
			DeactivateObjects();
		}
	}
	public virtual void DeactivateObjects()
	{
		for (int i = 0; i < objsToDeactivate.Length; i++)
		{
			objsToDeactivate[i].active = false;
		}
		gameObject.active = false;
	}
}
