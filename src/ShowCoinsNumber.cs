/*
 * Builds five digit textures at run time and updates them to show a coin count capped at 99999.
 * Start reserves space for an ad band scaled by screen density, then clones guiTextureObj once per
 * digit and tags each clone "DestroyOnGameOver". UpdateDisplayedCoins converts the count to digits
 * and swaps textures until GameOver sets the flag that freezes them.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowCoinsNumber : MonoBehaviour
{
	public Texture2D[] numbersTexture;
	public GUITexture guiTextureObj;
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
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	public float xPos;
	public float yPos;
	public float xMultiplier;
	public float yMultiplier;
	public Vector3 guiTexturePos;
	public int adHeight;
	public bool gameOver;
	public float density;
	public ShowCoinsNumber()
	{
		tempStringChar = string.Empty;
		guiTexturePos = new Vector3(1, 0, 0);
	}
	public virtual void Start()
	{
		density = MobclixAndroid.getScreenDensity();
		// A reported density of zero falls back to 1 so the ad band keeps its base height.
		if(density == 0)
		{
			density = 1f;
		}
		if(Screen.height < 720)
		{
			adHeight = 50;
		}
		else
		{
			adHeight = 90;
		}
		// For example, a 1080-pixel-tall screen with density 2 gives 90 * 2 = 180 pixels.
		adHeight = (int)(adHeight * density);
		larghezza = Screen.width * rappLargSchermo;
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		// Each clone starts at viewport x 1, so the negative insets below line digits up leftward
		// from the right edge, one width apart.
		tensOfThousands = (GUITexture)Instantiate(guiTextureObj, guiTexturePos, Quaternion.identity);
		tensOfThousands.guiTexture.pixelInset = new Rect(0 - (larghezza * 5 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70, larghezza, larghezza);
		tensOfThousands.tag = "DestroyOnGameOver";
		thousand = (GUITexture)Instantiate(guiTextureObj, guiTexturePos, Quaternion.identity);
		thousand.guiTexture.pixelInset = new Rect(0 - (larghezza * 4 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70, larghezza, larghezza);
		thousand.tag = "DestroyOnGameOver";
		hundreds = (GUITexture)Instantiate(guiTextureObj, guiTexturePos, Quaternion.identity);
		hundreds.guiTexture.pixelInset = new Rect(0 - (larghezza * 3 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70, larghezza, larghezza);
		hundreds.tag = "DestroyOnGameOver";
		tens = (GUITexture)Instantiate(guiTextureObj, guiTexturePos, Quaternion.identity);
		tens.guiTexture.pixelInset = new Rect(0 - (larghezza * 2 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70, larghezza, larghezza);
		tens.tag = "DestroyOnGameOver";
		unit = (GUITexture)Instantiate(guiTextureObj, guiTexturePos, Quaternion.identity);
		unit.guiTexture.pixelInset = new Rect(0 - (larghezza * 1 + Screen.height / 70), Screen.height - larghezza - adHeight - Screen.height / 70, larghezza, larghezza);
		unit.tag = "DestroyOnGameOver";
	}
	public virtual void Update()
	{
	}
	public virtual void UpdateDisplayedCoins(int newCoinsToshow)
	{
		coinsToShow = newCoinsToshow;
		// The cap keeps the count within the five digit textures.
		if(coinsToShow > 99999)
		{
			coinsToShow = 99999;
		}
		int i;
		j = 0;
		tempString = coinsToShow.ToString();
		// Character codes are read right to left with 48 subtracted, so 307 fills slots 0 to 2
		// with 7, 0, 3.
		for(i = tempString.Length - 1; i >= 0; unitsCoins[j] = unitsCoins[j] - 48, --i, ++j)
		{
			unitsCoins[j] = tempString[i];
		}
		// After GameOver the digit array still updates but the textures keep their last values.
		if(!gameOver)
		{
			unit.guiTexture.texture = numbersTexture[unitsCoins[0]];
			tens.guiTexture.texture = numbersTexture[unitsCoins[1]];
			hundreds.guiTexture.texture = numbersTexture[unitsCoins[2]];
			thousand.guiTexture.texture = numbersTexture[unitsCoins[3]];
			tensOfThousands.guiTexture.texture = numbersTexture[unitsCoins[4]];
		}
	}
	public virtual void GameOver()
	{
		gameOver = true;
		// Disabling the component stops its Update calls.
		enabled = false;
	}
}
