/*
 * Draws a square touch button sized and placed as fractions of the screen, showing a pressed
 * texture while touched and sending a named message to a target object when a touch ends over it.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIMainMenuNextPrevButton : MonoBehaviour
{
	public GameObject carContainerObj;
	public string eventName;
	public AudioClip buttonClickedAudio;
	public float rappLargSchermo;
	public float larghezza;
	public Texture2D buttonUp;
	public Texture2D buttonDown;
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	public float xPos;
	public float yPos;
	public virtual void Start()
	{
		guiTexture.texture = buttonUp;
		larghezza = Screen.width * rappLargSchermo;
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		// Side length comes only from screen width, so the button stays square; width 800 and
		// ratio 0.1 give an 80-pixel button centred on xPos, yPos.
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - larghezza / 2, larghezza, larghezza);
	}
	public virtual void Update()
	{
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - larghezza / 2, larghezza, larghezza);
		// Each touch overwrites the texture, so with several touches the last one decides.
		foreach(Touch t in Input.touches)
		{
			if(guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
			{
				guiTexture.texture = buttonDown;
			}
			else if(guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended)
			{
				carContainerObj.SendMessage(eventName);
				guiTexture.texture = buttonUp;
			}
			else
			{
				guiTexture.texture = buttonUp;
			}
		}
	}
}
