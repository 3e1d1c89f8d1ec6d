/*
 * Spawns a weighted-random prefab from carsArr at a random spawn point whenever a countdown ends.
 */
using UnityEngine;

[System.Serializable]
public class LifesSpawner : MonoBehaviour
{
 public GameObject[] spawPoints;
 public GameObject[] carsArr;
 public int[] carsProb;
 public int index;
 public GameObject nextSpawn;
 
 public float timeSpawn;
 
 public float timeSpawnLimit;
 
 public float timeVariation;
 
 public LifesSpawner ()
 {
  timeVariation = 0.01f;
 }
 
 public void Start ()
 {
  timeSpawn = timeSpawnLimit;
 }
 
 
 public void Update ()
 {
  if (timeSpawn <= 0)
  {
   SpawnCar();
   timeSpawn = timeSpawnLimit;
  }
  else
  {
   timeSpawn -= Time.deltaTime;
  }
  
  // The limit shrinks by timeVariation × log2(limit) per second, so 8 with 0.01 loses 0.03. log2
  // is zero at 1, so the limit settles toward 1 second.
  timeSpawnLimit = timeSpawnLimit - Time.deltaTime * timeVariation * Mathf.Log(timeSpawnLimit, 2);
 }
 
 public void SpawnCar ()
 {
  SelectCar();
 
  index = Random.Range(0, spawPoints.Length);
  Instantiate(nextSpawn, spawPoints[index].transform.position, spawPoints[index].transform.rotation);
 }

 public void SelectCar ()
 {
  int typeIndex = 0;
  int prob;
  
  // carsProb holds rising cumulative thresholds out of 100: with 60, 90, 100, a roll of 75 picks
  // index 1.
  prob = Random.Range(1, 101);
  
  for (int i = 0; i < carsArr.Length; i++)
  {
   if (prob <= carsProb[i])
   {
    typeIndex = i;
    break;
   }
  }
  nextSpawn = carsArr[typeIndex];
 }
 
 public void SetNextSpawn (GameObject next)
 {
  nextSpawn = next;
 }
}
