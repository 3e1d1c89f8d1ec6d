/*
 * Shows a language-aware shop button that refreshes a coin display and then moves objectToMove to
 * movePosition when a touch ends over it. Start sets the size and Update re-centers it each frame.
 * GoToShop performs only the move, with no coin refresh and no touch needed, for callers reaching
 * it by name through SendMessage.
 */
using System;
using UnityEngine;
[Serializable]
public class GUIMainMenuShop : MonoBehaviour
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
	public GameObject coinsNumberObj;
	public virtual void Start()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		guiTexture.texture = buttonUp[language];
		// The size is computed only here; Update changes the center but never the width or height.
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
		foreach (Touch t in Input.touches)
		{
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended)
				guiTexture.texture = buttonDown[language];
			else
				if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended)
				{
					guiTexture.texture = buttonUp[language];
					// The coin display is told to refresh before the move, so the new total is in
					// place once the view changes.
					coinsNumberObj.SendMessage("UpdateDisplayedCoins");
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
		// With no touches the released image is forced, which also clears a pressed image left
		// from a touch that slid off the button.
		if (Input.touchCount == 0)
			guiTexture.texture = buttonUp[language];
	}
	/// <summary>
	/// Same move as a released tap, but without asking coinsNumberObj to update.
	/// </summary>
	public virtual void GoToShop()
	{
		objectToMove.SendMessage("ChangePosition", movePosition.transform);
	}
}
