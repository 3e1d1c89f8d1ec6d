/*
 * Draws a like button that rewards coins the first time it is tapped and then opens a fixed web
 * page. Awake starts a connectivity check, and once that request finishes the texture is set from
 * the stored like flag. Start shows the coin version and places the button. Update re-centers it
 * and calls Clicked for each touch that ends over it.
 */
using System;
using UnityEngine;
[Serializable]
public class GUIMainMenuLikeUs : MonoBehaviour
{
	public float rappLargSchermo;
	public float larghezza;
	public float altezza;
	public GameObject actionObj;
	public string eventName;
	public float rappAltLarg;
	public float rappSchermoXPos;
	public float rappSchermoYPos;
	public float xPos;
	public float yPos;
	public bool activeInternet;
	public Texture2D likeCoins;
	public Texture2D like;
	/// <summary>
	/// The coroutine waits on the download, so Start runs first and its likeCoins texture can be
	/// replaced when the request completes.
	/// </summary>
	public virtual void Awake()
	{
		StartCoroutine(ChekInternet());
	}
	public virtual void Start()
	{
		guiTexture.texture = likeCoins;
		larghezza = Screen.width * rappLargSchermo;
		altezza = larghezza * rappAltLarg;
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
	}
	public virtual void Update()
	{
		xPos = Screen.width * rappSchermoXPos;
		yPos = Screen.height * rappSchermoYPos;
		guiTexture.pixelInset = new Rect(xPos - larghezza / 2, yPos - altezza / 2, larghezza, altezza);
		// Touches still resting on the button are skipped; only touches released over it count.
		foreach (Touch t in Input.touches)
		{
			if (guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended)
			{
				continue;
			}
			if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended)
				Clicked();
		}
	}
	public virtual System.Collections.IEnumerator ChekInternet()
	{
		WWW mywww = new WWW("http://www.google.it/");
		yield return mywww;
		// activeInternet is recorded, but the texture below is chosen the same way whether or not
		// the request succeeded.
		if (string.IsNullOrEmpty(mywww.error))
			activeInternet = true;
		else
			activeInternet = false;
		if (PlayerPrefs.GetInt("LikeFacebook", 0) != 0)
			guiTexture.texture = like;
		else
			guiTexture.texture = likeCoins;
	}
	/// <summary>
	/// Reward example: with no saved total the default 5000 is read, the flag is set, and 7500 is
	/// stored. Later taps find the flag set and only open the page.
	/// </summary>
	public virtual void Clicked()
	{
		int totalCoins = PlayerPrefs.GetInt("TotalCoins", 5000);
		if (PlayerPrefs.GetInt("LikeFacebook", 0) == 0)
		{
			PlayerPrefs.SetInt("LikeFacebook", 1);
			totalCoins += 2500;
			PlayerPrefs.SetInt("TotalCoins", totalCoins);
			guiTexture.texture = like;
		}
		Application.OpenURL("http://www.facebook.com/renreto");
	}
}
