/*
 * Counts a timer down each frame. When it runs out, it picks a ramp prefab by weighted random
 * choice, spawns it at a random spawn point, then restarts the countdown.
 */
using UnityEngine;

public class RampSpawner : MonoBehaviour {
	public GameObject[] spawPoints;
	public GameObject[] rampArr;
	public int[] rampsProb;
	public int index;
	public GameObject nextSpawn;
	public float timeSpawn;
	public float timeSpawnLimit;
	public float timeVariation;
	
	public RampSpawner () {
		timeVariation = 0.01f;
	}
	
	// Use this for initialization
	public void Start () {
		timeSpawn = timeSpawnLimit;
	}
	
	// Update is called once per frame
	public void Update () {
		if(timeSpawn > 0)
		{
			timeSpawn -= Time.deltaTime;
		}
		else
		{
			SpawnRamps();
			timeSpawn = timeSpawnLimit;
		}
	}
	
	public void SpawnRamps() {
		SelectRamp();
			// Random.Range with int bounds excludes the upper one, so any spawn point from 0 to
			// Length - 1 can be chosen.
			index = Random.Range(0, spawPoints.Length);
		Instantiate(nextSpawn, spawPoints[index].transform.position, nextSpawn.transform.rotation);
	}
	
	public void SelectRamp(){
		int typeIndex = 0;
		//rand entre 1 y 100
		int prob = Random.Range(1,101);
		for(int i = 0; i < rampArr.Length; i ++)
		{
			// rampsProb holds ascending cumulative thresholds: with {50, 80, 100}, a roll of 65
			// picks ramp 1, and a roll above every threshold falls back to ramp 0.
			if(prob <= rampsProb[i])
			{
				typeIndex = i;
				break;
			}
		}
		
		nextSpawn = rampArr[typeIndex];
	}
	
	public void SetNextSpawn(GameObject next) {
		nextSpawn = next;
	}
}
