/*
 * Shows one fixed instruction icon centred at fractions of the screen. Size is set once in Start,
 * and Update moves the icon every frame so it follows changes in screen size.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIMainMenuInstructionIcons : MonoBehaviour
{
	public float rappLargSchermo;

	public float larghezza;

	public float altezza;

	public GameObject actionObj;

	public string eventName;

	public float rappAltLarg;

	public float rappSchermoXPos;

	public float rappSchermoYPos;

	public float xPos;

	public float yPos;

	public bool activeInternet;

	public Texture2D instructionIcon;

	public virtual void Start()
	{
		guiTexture.texture = instructionIcon;
		larghezza = Screen.width * rappLargSchermo;
		// Height is width times rappAltLarg. A 1280-pixel screen with rappLargSchermo 0.1 gives
		// 128, and a ratio of 0.5 gives 64.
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
	}
}
