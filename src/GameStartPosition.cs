/*
 * Spawns the car saved under SelectedCar (index 0 if absent) at this object's position and
 * rotation. It then passes the car's transform to the camera object and its rigidbody to the
 * speedometer object.
 */
using UnityEngine;

[System.Serializable]
public class GameStartPosition : MonoBehaviour
{

 public GameObject[] carPrefabs;
 public GameObject carToSpawn;
 public GameObject camerObj;
 public GameObject spedometerObj;
 
 public int carIndex;
 
 public void Start ()
 {
  carIndex = PlayerPrefs.GetInt("SelectedCar", 0);
  carToSpawn = carPrefabs[carIndex];
  SpawnCar();
 }
 
 public void SpawnCar ()
 {
  GameObject spawned_player_car = (GameObject)Instantiate(carToSpawn, transform.position, transform.rotation);
  camerObj.SendMessage("SetTarget", spawned_player_car.transform);
  spedometerObj.SendMessage("SetCar", spawned_player_car.rigidbody);
 }

}
