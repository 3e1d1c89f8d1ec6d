/*
 * Works as a two-state touch button whose textures are chosen by the serialized language index,
 * sending eventName to actionObj when a touch ends over it. Width is a fraction of screen width
 * and height a multiple of that width.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIMainMenuTuning : MonoBehaviour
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
		// language is never read from preferences here, so it stays at its serialized value and
		// must index both texture arrays.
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
		foreach(Touch t in Input.touches)
		{
			// A cancelled touch over the button shows the up texture without sending the message.
			if(guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
			{
				guiTexture.texture = buttonDown[language];
			}
			else if(guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended)
			{
				guiTexture.texture = buttonUp[language];
				actionObj.SendMessage(eventName);
			}
			else
			{
				guiTexture.texture = buttonUp[language];
			}
		}
	}
}
