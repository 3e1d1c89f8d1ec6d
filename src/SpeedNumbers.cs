/*
 * Shows a car's top speed as three digit textures, summing a base speed per car with a stored
 * "MaxSpeed" value keyed by carsKey. SetCarIndex switches car and redraws.
 */
using System;
using UnityEngine;

[Serializable]
public class SpeedNumbers : MonoBehaviour
{
	public Texture2D[] numbersTexture;
	public GUITexture guiTextureObj;
	public GUITexture unit;
	public GUITexture tens;
	public GUITexture hundreds;
	public int displayedNumbers;
	public int carIndex;
	public string[] carsKey;
	public int[] carsSpeeds;
	public int speedToShow;
	public int[] unitsSpeed;
	public string tempString;
	public string tempStringChar;
	public int j;
	public float rappLargSchermo;
	public float larghezza;
	public float yOffset;
	public Vector3 guiTexturePos;
	public int adHeight;
	public SpeedNumbers()
	{
		tempStringChar = string.Empty;
		guiTexturePos = new Vector3(1, 0, 0);
	}
	public virtual void Start()
	{
		larghezza = Screen.width * rappLargSchermo;
		// yOffset divides screen height, so a yOffset of 10 on a 480-pixel screen drops the row a
		// further 48 pixels.
		hundreds.guiTexture.pixelInset = new Rect(0 - (larghezza * 3 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70 - Screen.height / yOffset, larghezza, larghezza);
		tens.guiTexture.pixelInset = new Rect(0 - (larghezza * 2 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70 - Screen.height / yOffset, larghezza, larghezza);
		unit.guiTexture.pixelInset = new Rect(0 - (larghezza * 1 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70 - Screen.height / yOffset, larghezza, larghezza);
		UpdateDisplayedSpeed();
	}
	public virtual void Update()
	{
	}
	public virtual void SetCarIndex(int newCarIndex)
	{
		carIndex = newCarIndex;
		UpdateDisplayedSpeed();
	}
	public virtual void UpdateDisplayedSpeed()
	{
		// The float sum is cast to int, truncating: base 120 plus stored 15.7 shows 135.
		speedToShow = (int)(carsSpeeds[carIndex] + PlayerPrefs.GetFloat(carsKey[carIndex] + "MaxSpeed", 0));
		int i;
		j = 0;
		tempString = speedToShow.ToString();
		// Digits fill least significant first, 48 subtracted from each character code; leftover
		// slots are then zeroed, and unitsSpeed must hold at least three entries.
		for(i = tempString.Length - 1; i >= 0; unitsSpeed[j] = unitsSpeed[j] - 48, --i, ++j)
		{
			unitsSpeed[j] = tempString[i];
		}
		for(; j < unitsSpeed.Length; ++j)
		{
			unitsSpeed[j] = 0;
		}
		unit.guiTexture.texture = numbersTexture[unitsSpeed[0]];
		tens.guiTexture.texture = numbersTexture[unitsSpeed[1]];
		hundreds.guiTexture.texture = numbersTexture[unitsSpeed[2]];
	}
}
