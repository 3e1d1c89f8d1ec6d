/*
 * Runs a single-player button that starts a level only when a car has been chosen. On release it
 * checks for the "SelectedCar" key: if the key is absent it shows singlePlayerWarningObj and
 * switches off objsToDeactivate and itself; otherwise it sends LoadNewLevel to tipObj. It always
 * uses texture index 0 and never reads the language.
 */
using System;
using UnityEngine;
[Serializable]
public class GUIMainMenuSinglePlayer : MonoBehaviour
{
	public GameObject shopButtonObj;
	public float rappLargSchermo;
	public float larghezza;
	public float altezza;
	public Texture2D[] buttonUp;
	public Texture2D[] buttonDown;
	public float rappAltLarg;
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	public float xPos;
	public float yPos;
	public GameObject singlePlayerWarningObj;
	public GameObject[] objsToDeactivate;
	public GameObject tipObj;
	/// <summary>
	/// Size and center are fixed here once; Update never recomputes them.
	/// </summary>
	public virtual void Start()
	{
		guiTexture.texture = buttonUp[0];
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
			// Canceled touches are excluded from the pressed state, so a touch interrupted by the
			// system falls through to the released image.
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
				guiTexture.texture = buttonDown[0];
			else
				if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended)
				{
					guiTexture.texture = buttonUp[0];
					// Only the presence of the key is tested; its stored value is not read.
					if (!PlayerPrefs.HasKey("SelectedCar"))
					{
						singlePlayerWarningObj.active = true;
						DeactivateObjects();
					}
					else
						tipObj.SendMessage("LoadNewLevel");
				}
				else
					guiTexture.texture = buttonUp[0];
		}
	}
	public virtual void DeactivateObjects()
	{
		for (int i = 0; i < objsToDeactivate.Length; i++)
		{
			objsToDeactivate[i].active = false;
		}
		// The button turns itself off last, so it stops receiving Update until something
		// reactivates it.
		gameObject.active = false;
	}
}
