/*
 * Draws a fixed-texture button at a screen-relative position that opens a fixed web page whenever
 * a touch is released over it. No coins or stored values are touched. Layout follows the other
 * menu buttons: the size is set in Start and the center is recomputed in Update.
 */
using System;
using UnityEngine;
[Serializable]
public class GUIMainMenuLikeUsNoMoney : MonoBehaviour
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
	public Texture2D like;
	public virtual void Start()
	{
		guiTexture.texture = like;
		// For example, a 1024 px screen with rappLargSchermo 0.2 gives a width of 204.8, and
		// rappAltLarg 0.5 gives a height of 102.4.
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
		// Only touches in the Ended phase over the button act; every such touch in a frame opens
		// the page again.
		foreach (Touch t in Input.touches)
		{
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended)
			{
				continue;
			}
			if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended)
				Clicked();
		}
	}
	public virtual void Clicked()
	{
		Application.OpenURL("http://www.facebook.com/renreto");
	}
}
