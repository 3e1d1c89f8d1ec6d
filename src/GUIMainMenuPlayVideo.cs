/*
 * Draws a language-specific play button whose release sends PlayVideo to components on its own
 * game object. Start and Update size and center it as a fraction of the screen.
 * CheckLanguageTexture reassigns the texture every frame, so there is no pressed image.
 */
using System;
using UnityEngine;
[Serializable]
public class GUIMainMenuPlayVideo : MonoBehaviour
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
	public Texture2D[] playTexture;
	public int language;
	public string appVersion;
	public virtual void Awake()
	{
	}
	public virtual void Start()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		guiTexture.texture = playTexture[language];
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
		// Touches still down over the button are ignored, and each one that ends over it sends a
		// separate PlayVideo message.
		foreach (Touch t in Input.touches)
		{
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended)
			{
				continue;
			}
			if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended)
				gameObject.SendMessage("PlayVideo");
		}
		CheckLanguageTexture();
	}
	public virtual void CheckLanguageTexture()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		// Unlike the other buttons, this resets the texture even while touches are active.
		guiTexture.texture = playTexture[language];
	}
}
