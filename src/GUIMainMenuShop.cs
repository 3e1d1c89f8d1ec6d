using System;
using UnityEngine;
/// <summary>
/// Button that refreshes the shown coin count and then moves the menu to the shop.
/// </summary>
[Serializable]
public class GUIMainMenuShop : MonoBehaviour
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
	public GameObject coinsNumberObj;
	public virtual void Start()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		((Component) this).guiTexture.texture = buttonUp[language];
		larghezza = ((float) Screen.width) * rappLargSchermo;
		altezza = larghezza * rappAltLarg;
		xPos = ((float) Screen.width) * rappSchermoXPos;
		yPos = ((float) Screen.height) * rappSchermoYPos;
		((Component) this).guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
	}
	public virtual void Update()
	{
		xPos = ((float) Screen.width) * rappSchermoXPos;
		yPos = ((float) Screen.height) * rappSchermoYPos;
		((Component) this).guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
		foreach (Touch ua in Input.touches)
		{
			if (((GUIElement) ((Component) this).guiTexture).HitTest(ua.position) && ua.phase != TouchPhase.Ended)
				((Component) this).guiTexture.texture = buttonDown[language];
			else
				if (((GUIElement) ((Component) this).guiTexture).HitTest(ua.position) && ua.phase == TouchPhase.Ended)
				{
					((Component) this).guiTexture.texture = buttonUp[language];
					// Refreshing first means the shop opens with the current total, including
					// coins granted elsewhere.
					coinsNumberObj.SendMessage("UpdateDisplayedCoins");
					objectToMove.SendMessage("ChangePosition", movePosition.transform);
				}
				else
					((Component) this).guiTexture.texture = buttonUp[language];
		}
		// The language only affects which up and down textures are used.
		CheckLanguageTexture();
	}
	public virtual void CheckLanguageTexture()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		if (Input.touchCount == 0)
			((Component) this).guiTexture.texture = buttonUp[language];
	}
	/// <summary>
	/// Entry point for SendMessage from other objects: moves to the shop without a touch and
	/// without refreshing coins.
	/// </summary>
	public virtual void GoToShop()
	{
		objectToMove.SendMessage("ChangePosition", movePosition.transform);
	}
}
