/*
 * Shows a car's life value as three digit textures, adding a stored upgrade amount to the car's
 * base figure. SetCarIndex switches car and redraws; the digits sit side by side in a row.
 */
using System;
using UnityEngine;

[Serializable]
public class LifesNumbers : MonoBehaviour
{
	public Texture2D[] numbersTexture;
	public GUITexture guiTextureObj;
	public GUITexture unit;
	public GUITexture tens;
	public GUITexture hundreds;
	public int displayedNumbers;
	public int carIndex;
	public string[] carsKey;
	public int[] carsLifes;
	public int lifeToShow;
	public int[] unitsLife;
	public string tempString;
	public string tempStringChar;
	public int j;
	public float rappLargSchermo;
	public float larghezza;
	public float yOffset;
	public Vector3 guiTexturePos;
	public int adHeight;
	public LifesNumbers()
	{
		tempStringChar = string.Empty;
		guiTexturePos = new Vector3(1, 0, 0);
	}
	public virtual void Start()
	{
		larghezza = Screen.width * rappLargSchermo;
		// Each digit is one larghezza further left, with Screen.height / 70 as an integer margin
		// and Screen.height / yOffset as a further drop; width 800, ratio 0.05 and height 700 put
		// unit at x -50, tens at -90, hundreds at -130.
		hundreds.guiTexture.pixelInset = new Rect(0 - (larghezza * 3 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70 - Screen.height / yOffset, larghezza, larghezza);
		tens.guiTexture.pixelInset = new Rect(0 - (larghezza * 2 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70 - Screen.height / yOffset, larghezza, larghezza);
		unit.guiTexture.pixelInset = new Rect(0 - (larghezza * 1 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70 - Screen.height / yOffset, larghezza, larghezza);
		UpdateDisplayedLife();
	}
	public virtual void Update()
	{
	}
	public virtual void SetCarIndex(int newCarIndex)
	{
		carIndex = newCarIndex;
		UpdateDisplayedLife();
	}
	public virtual void UpdateDisplayedLife()
	{
		lifeToShow = (int)(carsLifes[carIndex] + PlayerPrefs.GetFloat(carsKey[carIndex] + "Life", 0));
		int i;
		j = 0;
		tempString = lifeToShow.ToString();
		// Digits are stored least significant first: the body copies a character code and the step
		// subtracts 48, so 142 yields 2, 4, 1; unitsLife needs a slot per digit and at least
		// three.
		for(i = tempString.Length - 1; i >= 0; unitsLife[j] = unitsLife[j] - 48, --i, ++j)
		{
			unitsLife[j] = tempString[i];
		}
		// Leftover slots become zero, which shows as leading zeros.
		for(; j < unitsLife.Length; ++j)
		{
			unitsLife[j] = 0;
		}
		unit.guiTexture.texture = numbersTexture[unitsLife[0]];
		tens.guiTexture.texture = numbersTexture[unitsLife[1]];
		hundreds.guiTexture.texture = numbersTexture[unitsLife[2]];
	}
}
