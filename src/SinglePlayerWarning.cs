/*
 * Shows a language-specific warning panel; a touch that ends on it activates a list of objects and
 * hides the panel's own object. Placement follows screen fractions each frame, shifted down by
 * adHeight.
 */
using System;
using UnityEngine;

[Serializable]
public class SinglePlayerWarning : MonoBehaviour
{
	public AudioClip buttonClickedAudio;
	public float rappLargSchermo;
	public float larghezza;
	public float altezza;
	public Texture2D[] warningTexture;
	public int language;
	public float rappAltLarg;
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	public float xPos;
	public float yPos;
	public int adHeight;
	public GameObject[] objsToDeactivate;
	public virtual void Start()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		guiTexture.texture = warningTexture[language];
		larghezza = Screen.width * rappLargSchermo;
		altezza = larghezza * rappAltLarg;
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2 - adHeight, larghezza, altezza);
	}
	public virtual void Update()
	{
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2 - adHeight, larghezza, altezza);
		foreach(Touch t in Input.touches)
		{
			// The outer test skips touches still in progress over the panel; only a touch ending
			// over it reaches ActivateObjects.
			if(!(guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended))
			{
				if(guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended)
				{
					ActivateObjects();
				}
			}
		}
		CheckLanguageTexture();
	}
	public virtual void CheckLanguageTexture()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		// Reloading the language every frame keeps the texture in step with a preference changed
		// elsewhere.
		guiTexture.texture = warningTexture[language];
	}
	public virtual void ActivateObjects()
	{
		for(int i = 0; i < objsToDeactivate.Length; i++)
		{
			objsToDeactivate[i].active = true;
		}
		// Hiding its own object last ends the panel's Update calls until something activates it
		// again.
		gameObject.active = false;
	}
}
