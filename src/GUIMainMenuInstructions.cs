/*
 * Shows a language-specific touch button at a fixed share of the screen and, when a touch ends
 * over it, tells objectToMove to take the movePosition transform via SendMessage. Start sets the
 * size once from the screen width; Update recomputes only the center, shows the pressed image
 * while a touch rests on it and then calls CheckLanguageTexture.
 */
using System;
using UnityEngine;
[Serializable]
public class GUIMainMenuInstructions : MonoBehaviour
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
	/// <summary>
	/// Width is a fraction of the screen width, and height is that width times rappAltLarg; the
	/// inset is offset by half of each so that xPos and yPos mark the center.
	/// </summary>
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
		// The last touch processed decides the texture for this frame.
		foreach (Touch t in Input.touches)
		{
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended)
				guiTexture.texture = buttonDown[language];
			else
				if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended)
				{
					guiTexture.texture = buttonUp[language];
					// The receiver needs a ChangePosition method taking a Transform; SendMessage
					// reports an error if no component on objectToMove has one.
					objectToMove.SendMessage("ChangePosition", movePosition.transform);
				}
				else
					guiTexture.texture = buttonUp[language];
		}
		CheckLanguageTexture();
	}
	public virtual void CheckLanguageTexture()
	{
		// The language is re-read every frame, so a change made on another screen shows here
		// without reloading.
		language = PlayerPrefs.GetInt("Language", 0);
		if (Input.touchCount == 0)
			guiTexture.texture = buttonUp[language];
	}
}
