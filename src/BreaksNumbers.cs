/*
 * Shows a car's brake value as four digit images, thousands down to units, on screen. Start sizes
 * and places the four GUITextures in a row from the screen size, adHeight and yOffset, then fills
 * them. SetCarIndex switches the car and refills. UpdateDisplayedBreaks adds the car's base value
 * in carsBreaks to a float saved in PlayerPrefs under the car's key plus "BreakTorque". It then
 * splits the sum into decimal digits and picks one numbersTexture entry per digit.
 */
using System;
using UnityEngine;

[Serializable]
public class BreaksNumbers : MonoBehaviour
{
	public Texture2D[] numbersTexture;

	public GUITexture guiTextureObj;

	public GUITexture unit;

	public GUITexture tens;

	public GUITexture hundreds;

	public GUITexture thousand;

	public int displayedNumbers;

	public int carIndex;

	public string[] carsKey;

	public int[] carsBreaks;

	public int breakToShow;

	public int[] unitsBreaks;

	public string tempString;

	public string tempStringChar = string.Empty;

	public int j;

	public float rappLargSchermo;

	public float larghezza;

	public float yOffset;

	public Vector3 guiTexturePos = new Vector3(1, 0, 0);

	public int adHeight;

	public virtual void Start()
	{
		larghezza = Screen.width * rappLargSchermo;
		// Each digit is a square larghezza wide. The x offsets are negative multiples of that
		// width, so thousand sits four widths left of the inset origin and unit one width left,
		// minus a margin of Screen.height / 70.
		thousand.guiTexture.pixelInset = new Rect(0 - larghezza * 4 - (float)Screen.height / 70, Screen.height - larghezza - adHeight - (float)Screen.height / 70 - Screen.height / yOffset, larghezza, larghezza);
		hundreds.guiTexture.pixelInset = new Rect(0 - larghezza * 3 - (float)Screen.height / 70, Screen.height - larghezza - adHeight - (float)Screen.height / 70 - Screen.height / yOffset, larghezza, larghezza);
		tens.guiTexture.pixelInset = new Rect(0 - larghezza * 2 - (float)Screen.height / 70, Screen.height - larghezza - adHeight - (float)Screen.height / 70 - Screen.height / yOffset, larghezza, larghezza);
		unit.guiTexture.pixelInset = new Rect(0 - larghezza * 1 - (float)Screen.height / 70, Screen.height - larghezza - adHeight - (float)Screen.height / 70 - Screen.height / yOffset, larghezza, larghezza);
		UpdateDisplayedBreaks();
	}

	public virtual void Update()
	{
	}

	public virtual void SetCarIndex(int newCarIndex)
	{
		carIndex = newCarIndex;
		UpdateDisplayedBreaks();
	}

	public virtual void UpdateDisplayedBreaks()
	{
		// The int cast truncates the sum, so a base of 120 plus a saved 35.7 gives 155.
		breakToShow = (int)(carsBreaks[carIndex] + PlayerPrefs.GetFloat(carsKey[carIndex] + "BreakTorque", 0f));
		j = 0;
		tempString = breakToShow.ToString();
		// Digits are stored least significant first, so "155" fills unitsBreaks with 5, 5, 1 at
		// indices 0 to 2.
		for (int i = tempString.Length - 1; i >= 0; i--)
		{
			unitsBreaks[j] = tempString[i];
			// A char gives its character code, so subtracting 48 turns '0'..'9' into 0..9.
			unitsBreaks[j] = unitsBreaks[j] - 48;
			j++;
		}
		// Leftover slots are zeroed, so 155 shows as 0155. unitsBreaks needs at least four entries
		// for the four texture lookups below.
		for (; j < unitsBreaks.Length; j++)
		{
			unitsBreaks[j] = 0;
		}
		unit.guiTexture.texture = numbersTexture[unitsBreaks[0]];
		tens.guiTexture.texture = numbersTexture[unitsBreaks[1]];
		hundreds.guiTexture.texture = numbersTexture[unitsBreaks[2]];
		thousand.guiTexture.texture = numbersTexture[unitsBreaks[3]];
	}
}
