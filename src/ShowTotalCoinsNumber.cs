/*
 * Shows a coin total as seven digit textures with a dollar sign to their left, all assigned in the
 * inspector and laid out in Start. The parameterless UpdateDisplayedCoins reads the saved
 * "TotalCoins" preference, while the overload shows a value passed in; both split the number into
 * digits and pad the rest with zeros.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowTotalCoinsNumber : MonoBehaviour
{
	public Texture2D[] numbersTexture;
	public GUITexture guiTextureObj;
	public GUITexture dollar;
	public GUITexture unit;
	public GUITexture tens;
	public GUITexture hundreds;
	public GUITexture thousand;
	public GUITexture tensOfThousands;
	public GUITexture hundredsOfThousands;
	public GUITexture thousandOfThousands;
	public int displayedNumbers;
	public int coinsToShow;
	public int[] unitsCoins;
	public string tempString;
	public string tempStringChar;
	public int j;
	public float rappLargSchermo;
	public float larghezza;
	public Vector3 guiTexturePos;
	public int adHeight;
	public ShowTotalCoinsNumber()
	{
		tempStringChar = string.Empty;
		guiTexturePos = new Vector3(1, 0, 0);
	}
	public virtual void Start()
	{
		larghezza = Screen.width * rappLargSchermo;
		// The dollar sits in slot 8, one width beyond the highest digit; slots count leftward from
		// the anchor, each inset by Screen.height / 70 as a margin, and the row's top edge sits
		// adHeight plus that margin under Screen.height.
		dollar.guiTexture.pixelInset = new Rect(0 - (larghezza * 8 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70, larghezza, larghezza);
		thousandOfThousands.guiTexture.pixelInset = new Rect(0 - (larghezza * 7 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70, larghezza, larghezza);
		hundredsOfThousands.guiTexture.pixelInset = new Rect(0 - (larghezza * 6 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70, larghezza, larghezza);
		tensOfThousands.guiTexture.pixelInset = new Rect(0 - (larghezza * 5 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70, larghezza, larghezza);
		thousand.guiTexture.pixelInset = new Rect(0 - (larghezza * 4 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70, larghezza, larghezza);
		hundreds.guiTexture.pixelInset = new Rect(0 - (larghezza * 3 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70, larghezza, larghezza);
		tens.guiTexture.pixelInset = new Rect(0 - (larghezza * 2 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70, larghezza, larghezza);
		unit.guiTexture.pixelInset = new Rect(0 - (larghezza * 1 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70, larghezza, larghezza);
		// Filling the digits here lets the saved total show before any overload call.
		UpdateDisplayedCoins();
	}
	public virtual void Update()
	{
	}
	public virtual void UpdateDisplayedCoins()
	{
		// With no saved value the default 5000 shows as 0005000 across the seven digits.
		coinsToShow = PlayerPrefs.GetInt("TotalCoins", 5000);
		int i;
		j = 0;
		tempString = coinsToShow.ToString();
		// Characters are read right to left and the step subtracts 48 from each code, so slot 0
		// holds the units digit.
		for(i = tempString.Length - 1; i >= 0; unitsCoins[j] = unitsCoins[j] - 48, --i, ++j)
		{
			unitsCoins[j] = tempString[i];
		}
		// Remaining slots become zero so digits from a longer earlier value are cleared;
		// unitsCoins needs at least seven entries for the reads below.
		for(; j < unitsCoins.Length; ++j)
		{
			unitsCoins[j] = 0;
		}
		unit.guiTexture.texture = numbersTexture[unitsCoins[0]];
		tens.guiTexture.texture = numbersTexture[unitsCoins[1]];
		hundreds.guiTexture.texture = numbersTexture[unitsCoins[2]];
		thousand.guiTexture.texture = numbersTexture[unitsCoins[3]];
		tensOfThousands.guiTexture.texture = numbersTexture[unitsCoins[4]];
		hundredsOfThousands.guiTexture.texture = numbersTexture[unitsCoins[5]];
		thousandOfThousands.guiTexture.texture = numbersTexture[unitsCoins[6]];
	}
	public virtual void UpdateDisplayedCoins(int newCoinsToshow)
	{
		// Shows the given value without touching the saved TotalCoins preference, so a later call
		// to the parameterless overload reverts to the stored total.
		coinsToShow = newCoinsToshow;
		int i;
		j = 0;
		tempString = coinsToShow.ToString();
		for(i = tempString.Length - 1; i >= 0; unitsCoins[j] = unitsCoins[j] - 48, --i, ++j)
		{
			unitsCoins[j] = tempString[i];
		}
		for(; j < unitsCoins.Length; ++j)
		{
			unitsCoins[j] = 0;
		}
		unit.guiTexture.texture = numbersTexture[unitsCoins[0]];
		tens.guiTexture.texture = numbersTexture[unitsCoins[1]];
		hundreds.guiTexture.texture = numbersTexture[unitsCoins[2]];
		thousand.guiTexture.texture = numbersTexture[unitsCoins[3]];
		tensOfThousands.guiTexture.texture = numbersTexture[unitsCoins[4]];
		hundredsOfThousands.guiTexture.texture = numbersTexture[unitsCoins[5]];
		thousandOfThousands.guiTexture.texture = numbersTexture[unitsCoins[6]];
	}
}
