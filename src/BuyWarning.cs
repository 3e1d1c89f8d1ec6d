/*
 * Shows a warning image centred at a fraction of the screen and hides its own GameObject when a
 * touch is lifted on it. Start picks the image from warningTexture by the "Language" preference,
 * and Update picks it again every frame, so a language change made elsewhere shows at once. The
 * rect is rebuilt each frame from the current screen size and lowered by adHeight. Width and
 * height stay as computed in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class BuyWarning : MonoBehaviour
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
		for (int i = 0; i < Input.touches.Length; i++)
		{
			// Touches outside the image, or not yet lifted, are skipped, so the warning closes
			// only on release.
			if (!guiTexture.HitTest(Input.touches[i].position) || Input.touches[i].phase != TouchPhase.Ended)
			{
				continue;
			}
			if (guiTexture.HitTest(Input.touches[i].position) && Input.touches[i].phase == TouchPhase.Ended)
			{
				DeactivateObject();
			}
		}
		CheckLanguageTexture();
	}

	public virtual void CheckLanguageTexture()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		guiTexture.texture = warningTexture[language];
	}

	public virtual void DeactivateObject()
	{
		gameObject.active = false;
	}
}
