using System;
using UnityEngine;
/// <summary>
/// Button that starts a race only when a car choice has been saved.
/// </summary>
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
	public virtual void Start()
	{
		((Component) this).guiTexture.texture = buttonUp[0];
		larghezza = ((float) Screen.width) * rappLargSchermo;
		altezza = larghezza * rappAltLarg;
		xPos = ((float) Screen.width) * rappSchermoXPos;
		yPos = ((float) Screen.height) * rappSchermoYPos;
		((Component) this).guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
	}
	public virtual void Update()
	{
		foreach (Touch ua in Input.touches)
		{
			if (((GUIElement) ((Component) this).guiTexture).HitTest(ua.position) && ua.phase != TouchPhase.Ended && ua.phase != TouchPhase.Canceled)
				((Component) this).guiTexture.texture = buttonDown[0];
			else
				if (((GUIElement) ((Component) this).guiTexture).HitTest(ua.position) && ua.phase == TouchPhase.Ended)
				{
					((Component) this).guiTexture.texture = buttonUp[0];
					// Without a SelectedCar key a warning is shown and the menu is hidden instead
					// of loading.
					if (!PlayerPrefs.HasKey("SelectedCar"))
					{
						singlePlayerWarningObj.active = true;
						DeactivateObjects();
					}
					else
						tipObj.SendMessage("LoadNewLevel");
				}
				else
					((Component) this).guiTexture.texture = buttonUp[0];
		}
	}
	public virtual void DeactivateObjects()
	{
		for (int i = 0; i < objsToDeactivate.Length; i++)
		{
			objsToDeactivate[i].active = false;
		}
		((Component) this).gameObject.active = false;
	}
}
