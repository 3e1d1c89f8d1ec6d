/*
 * Runs a car showroom picker in which exactly one prefab from carPrefabs is active, chosen by
 * carIndex. Start, NextCar and PreviousCar each rerun the same four refreshes: price digits,
 * locked texture, buy or select button, and statistic panels. Ownership is kept in PlayerPrefs as
 * a nonzero int under carsKey[carIndex], and coins under TotalCoins, read as 5000 when absent.
 * carPrefabs, carsKey and carPrices are read with the same index, so they must match in length and
 * order.
 */
using UnityEngine;

[System.Serializable]
public class CarsContainer : MonoBehaviour
{

 public GameObject[] carPrefabs;
 public int carIndex;
 
 public string[] carsKey;
 
 public GameObject selectedPlayerCarObj;
 
 public GameObject carSpeedObj;
 public GameObject carBreaksObj;
 public GameObject carLifeObj;
 public GameObject carLifeNameObj;
 public GameObject carAvailabilityObj;
 
 public GameObject buyObj;
 public GameObject  selectObj;
 
 public Texture2D[] numbersTexture;
 public int[] carPrices;
 public GUITexture dollar;
 public GUITexture unit;
 public GUITexture tens;
 public GUITexture hundreds;
 public GUITexture thousand;
 public GUITexture tensOfThousands;
 public GUITexture hundredsOfThousands;
 public GUITexture thousandOfThousands;
 public string tempString;
 public int[] unitsCoins;
 public int coinsToShow;
 public int j;
 public GameObject totalCoinsShower;
 
 public Texture2D blackTexture;

 public float rappLargSchermo;
 public float larghezza;
 public int adHeight;
 
 public GameObject buyWarningObj;
 
 public void Start ()
 {
  // Restores the saved selection, or the first car when nothing is saved; the index must fit
  // carPrefabs.
  if (PlayerPrefs.HasKey("SelectedCar") == false)
  {
   carIndex = 0;
  }
  else
  {
   carIndex = PlayerPrefs.GetInt("SelectedCar");
  }

  carPrefabs[carIndex].SetActiveRecursively(true);
  
  larghezza = Screen.width * rappLargSchermo;

  // Lays out eight equal squares of side larghezza from right to left, with unit one width left of
  // the anchor and dollar eight widths left. For example, a 1000-pixel width with rappLargSchermo
  // 0.05 gives 50-pixel squares. Screen.height / 70 is integer division, so an 800-pixel-high
  // screen shifts every square 11 pixels further left.
  dollar.guiTexture.pixelInset = new Rect(0 - larghezza * 8 - Screen.height / 70 , Screen.height - adHeight, larghezza, larghezza);
  thousandOfThousands.guiTexture.pixelInset = new Rect(-larghezza * 7 - Screen.height / 70, Screen.height - adHeight, larghezza, larghezza);
  hundredsOfThousands.guiTexture.pixelInset = new Rect(-larghezza * 6 - Screen.height / 70, Screen.height - adHeight, larghezza, larghezza);
  tensOfThousands.guiTexture.pixelInset = new Rect(-larghezza * 5 - Screen.height / 70, Screen.height - adHeight, larghezza, larghezza);
  thousand.guiTexture.pixelInset = new Rect(-larghezza * 4 - Screen.height / 70, Screen.height - adHeight, larghezza, larghezza);
  hundreds.guiTexture.pixelInset = new Rect(-larghezza * 3 - Screen.height / 70, Screen.height - adHeight, larghezza, larghezza);
  tens.guiTexture.pixelInset = new Rect(-larghezza * 2 - Screen.height / 70, Screen.height - adHeight, larghezza, larghezza);
  unit.guiTexture.pixelInset = new Rect(-larghezza * 1 - Screen.height / 70, Screen.height - adHeight, larghezza, larghezza);
  
  UpdatePrice();
  CheckCarVisibility();
  CheckBuySelect();
  UpdateDisplayedCarStatistics();
 }

 public void NextCar ()
 {
  carIndex++;
  
  // The old car is deactivated before wrapping, so carIndex - 1 is still the previous valid index;
  // stepping past the last car wraps to 0.
  carPrefabs[carIndex - 1].SetActiveRecursively(false);
  
  if (carIndex >= carPrefabs.Length)
  {
   carIndex = 0;
  }
  
  carPrefabs[carIndex].SetActiveRecursively(true);
  UpdatePrice();
  CheckCarVisibility();
  CheckBuySelect();
  UpdateDisplayedCarStatistics();
 }
 
  public void PreviousCar ()
 {
  carIndex--;
  
  // Mirrors NextCar: carIndex + 1 is the car being left, and going below 0 wraps to the last
  // prefab.
  carPrefabs[carIndex + 1].SetActiveRecursively(false);
  
  if (carIndex < 0)
  {
   carIndex = carPrefabs.Length - 1;
  }
  
  carPrefabs[carIndex].SetActiveRecursively(true);
  UpdatePrice();
  CheckCarVisibility();
  CheckBuySelect();
  UpdateDisplayedCarStatistics();
 }
 
 public void UpdateDisplayedCarStatistics ()
 {
  carSpeedObj.SendMessage("SetCarIndex", carIndex);
  carBreaksObj.SendMessage("SetCarIndex", carIndex);
  carLifeObj.SendMessage("SetCarIndex", carIndex);
  carLifeNameObj.SendMessage("SetCarIndex", carIndex);
  // The availability panel receives the price before the index.
  carAvailabilityObj.SendMessage("SetCarPrice", carPrices[carIndex]);
  carAvailabilityObj.SendMessage("SetCarIndex", carIndex);
 }
 
 public void CheckCarVisibility ()
 {
  // Shows the black texture only when the car is both unaffordable and not owned; an owned car
  // keeps its original look even when coins are short.
  if ( (PlayerPrefs.GetInt("TotalCoins",5000) < carPrices[carIndex]) && (PlayerPrefs.GetInt(carsKey[carIndex], 0) == 0) )
  {
   carPrefabs[carIndex].BroadcastMessage("ChangeTexture", 1, SendMessageOptions.DontRequireReceiver);
  }
  else
  {
   carPrefabs[carIndex].BroadcastMessage("ChangeTexture", 0, SendMessageOptions.DontRequireReceiver);
  }
 }
 
 public void CheckBuySelect ()
 {
  if (PlayerPrefs.GetInt(carsKey[carIndex], 0) != 0)
  {
   buyObj.active = false;
   selectObj.active = true;
  }
  else
  {
   buyObj.active = true;
   selectObj.active = false;
  }
 }
 
 public void UpdatePrice () 
 {
  coinsToShow = carPrices[carIndex];
  int i;
  // Splits the price into decimal digits, least significant first; each character minus 48 ('0')
  // gives its digit. For 2500 the string is read from its end, giving 0, 0, 5, 2, and j ends at 4.
  for (j = 0, tempString = coinsToShow.ToString(), i = tempString.Length - 1; (i >= 0); unitsCoins[j] = tempString[i] - 48, i--, j++);

  // Zeroes the unused higher places, so 2500 becomes 0, 0, 5, 2, 0, 0, 0. unitsCoins needs at
  // least seven slots and at least as many as the price has digits.
  for (; j < unitsCoins.Length; j++) 
  {
   unitsCoins[j] = 0;
  }


  // Each digit picks its image, so numbersTexture must hold ten textures ordered 0 to 9.
  unit.guiTexture.texture = numbersTexture[unitsCoins[0]];
  tens.guiTexture.texture = numbersTexture[unitsCoins[1]];
  hundreds.guiTexture.texture = numbersTexture[unitsCoins[2]];
  thousand.guiTexture.texture = numbersTexture[unitsCoins[3]];
  tensOfThousands.guiTexture.texture = numbersTexture[unitsCoins[4]];
  hundredsOfThousands.guiTexture.texture = numbersTexture[unitsCoins[5]];
  thousandOfThousands.guiTexture.texture = numbersTexture[unitsCoins[6]];
 }
 
 public void BuyCar ()
 {
  // Buys only if the coins cover the price and the car is not yet owned; otherwise the warning
  // object is shown.
  if ((PlayerPrefs.GetInt("TotalCoins", 5000) >= carPrices[carIndex]) && (PlayerPrefs.GetInt(carsKey[carIndex], 0) == 0))
  {
   // A purchase also selects the car, both in the receiver and in the SelectedCar preference.
   selectedPlayerCarObj.SendMessage("SetSelectedPlayerCar", carIndex);
   UpdateDisplayedCarStatistics();
   PlayerPrefs.SetInt(carsKey[carIndex], 1);
   
   PlayerPrefs.SetInt("SelectedCar", carIndex);
 
   // Rereads the balance, again defaulting to 5000, and subtracts the price; 5000 with a 3000 car
   // leaves 2000. The coin display refreshes afterwards, and CheckBuySelect swaps buy for select.
   PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) - carPrices[carIndex]);
   totalCoinsShower.SendMessage ("UpdateDisplayedCoins");
   CheckBuySelect();
   UpdateDisplayedCarStatistics();
  }
  else
  {
   buyWarningObj.active = true;
  }
 }
 
 public void SelectCar ()
 {
  // Selecting saves the choice and notifies the receiver, but leaves coins and ownership
  // unchanged.
  PlayerPrefs.SetInt("SelectedCar", carIndex);
  selectedPlayerCarObj.SendMessage("SetSelectedPlayerCar", carIndex);
  UpdateDisplayedCarStatistics();
 }

}
