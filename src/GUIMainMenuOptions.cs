using System;
using UnityEngine;
/// <summary>
/// Button that moves the menu to the options panel when a touch ends on it.
/// </summary>
[Serializable]
public class GUIMainMenuOptions : MonoBehaviour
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
	public virtual void Start()
	{
		// The language value indexes buttonUp and buttonDown, so an index past either array
		// throws.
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
					// The target needs a ChangePosition method taking a Transform.
					objectToMove.SendMessage("ChangePosition", movePosition.transform);
				}
				else
					((Component) this).guiTexture.texture = buttonUp[language];
		}
		// The language is refreshed after the touch loop, so a change applies from the next frame.
		CheckLanguageTexture();
	}
	public virtual void CheckLanguageTexture()
	{
		language = PlayerPrefs.GetInt("Language", 0);
		if (Input.touchCount == 0)
			((Component) this).guiTexture.texture = buttonUp[language];
	}
}
