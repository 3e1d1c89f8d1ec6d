/*
 * Shows a language-aware quit button that ends the application when a touch is released over it.
 * Start records the start position of menuObj, reads the language, and places the button once.
 * Update never recomputes the position, so the button keeps its Start layout; it swaps textures
 * per touch and then refreshes the language texture.
 */
using System;
using UnityEngine;
[Serializable]
public class GUIMainMenuQuit : MonoBehaviour
{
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
	public Transform menuObj;
	public Vector3 menuStartPos;
	public virtual void Start()
	{
		// menuObj must be assigned, because its world position is read before anything else here.
		menuStartPos = menuObj.position;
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
		foreach (Touch t in Input.touches)
		{
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended)
				guiTexture.texture = buttonDown[language];
			else
				if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended)
				{
					guiTexture.texture = buttonUp[language];
					// Application.Quit ends the player on devices; in the editor it has no effect.
					Application.Quit();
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
