/*
 * Holds which playerCars entry is the player's car: it comes from SelectedCar at Start (0 if
 * absent), is replaced by SetSelectedPlayerCar messages, and is returned by GetPlayerCar.
 */
using UnityEngine;

[System.Serializable]
public class SelectedPlayerCar : MonoBehaviour
{
 public GameObject[] playerCars;
 public GameObject selectedPlayerCar;
 public int carIndex;
 
 public void Start ()
 {
  if (PlayerPrefs.HasKey("SelectedCar"))
  {
   carIndex = PlayerPrefs.GetInt("SelectedCar");
  }
  else
  {
   carIndex = 0;
  }
  selectedPlayerCar = playerCars[carIndex];
 }
 
 public void SetSelectedPlayerCar (int newCarIndex)
 {
  carIndex = newCarIndex;
  selectedPlayerCar = playerCars[carIndex];
 }
 
 public GameObject GetPlayerCar ()
 {
  return selectedPlayerCar;
 }
}
