// Stand-in for the in-app billing plugin's object that receives CheckRemoveAds and the remove-ads
// purchase (BuyRemoveAds). There is no store here: it answers unpaid, so the check stores RemoveAds 0
// and a purchase saves nothing. Only a test's own call may set paid; Player.Reset clears it.
using UnityEngine;

public class RemoveAdsBilling : MonoBehaviour
{
	public static bool paid;

	public void CheckRemoveAds()
	{
		PlayerPrefs.SetInt("RemoveAds", paid ? 1 : 0);
	}

	public void BuyRemoveAds()
	{
		if (paid)
			PlayerPrefs.SetInt("RemoveAds", 1);
	}
}
