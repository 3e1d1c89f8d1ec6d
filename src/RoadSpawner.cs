/*
 * Lays road segments end to end along z from one of four prefab sets copied into currentTypeRoad.
 * Slot 0 starts a run of a type, slot 1 repeats, and slot 2 closes the run before a new type is
 * picked. Start places eight segments from the spawner's position, and each NextSpawn call adds
 * one more.
 */
using UnityEngine;

public class RoadSpawner : MonoBehaviour {

	public GameObject nextRoad;
	public GameObject[] currentTypeRoad;
	public int roadsTypeNumber;
	public GameObject[] road1Prefabs;
	public GameObject[] road2Prefabs;
	public GameObject[] road3Prefabs;
	public GameObject[] road4Prefabs;
	public Vector3 nextPos;
	
	public int roadTypeProb;
	
	public void RoadSpawn() {
		Instantiate(nextRoad, nextPos, nextRoad.transform.rotation);
		
		// Advances by the Road child's bounds max z, so a value of 30 moves the next segment 30
		// units further.
		nextPos.z += nextRoad.transform.Find("Road").renderer.bounds.max.z;
	}
	
	public void SelectNextTypeRoad() {
		// Values of 4 or more match no case and keep the current set; each prefab array must be at
		// least as long as currentTypeRoad.
		int tempRoadsType = Random.Range(0, roadsTypeNumber);
		
		switch(tempRoadsType)
		{
			case 0:
				for(int i = 0; i < currentTypeRoad.Length; i ++) {
					currentTypeRoad[i] = road1Prefabs[i];
				}
			break;
			
			case 1:
				for(int i = 0; i < currentTypeRoad.Length; i ++) {
					currentTypeRoad[i] = road2Prefabs[i];
				}
			break;
			
			case 2:
				for(int i = 0; i < currentTypeRoad.Length; i ++) {
					currentTypeRoad[i] = road3Prefabs[i];
				}
			break;
			
			case 3:
				for(int i = 0; i < currentTypeRoad.Length; i ++) {
					currentTypeRoad[i] = road4Prefabs[i];
				}
			break;
		}
	}
	
	public void Start () {
		SelectNextTypeRoad();
		nextPos = transform.position;
		FirstSpawn();
	}
	
	public void FirstSpawn(){
		nextRoad = currentTypeRoad[0];
		RoadSpawn();
		nextRoad = currentTypeRoad[1];
		for(int i = 0; i < 7; i++){			
			RoadSpawn();
		}
	}
	
	public void NextSpawn(){
		// The chance is 1 in roadTypeProb, so a value of 10 gives 10%.
		if(Random.Range(0, roadTypeProb) == 0){
			nextRoad = currentTypeRoad[2];
			RoadSpawn();
			SelectNextTypeRoad();
		} else {
			// After a type change, nextRoad still holds the old closing piece, which differs from
			// the new slot 1, so the new type's slot 0 is spawned first.
			if(nextRoad != currentTypeRoad[1]){
				nextRoad = currentTypeRoad[0];
			}
			RoadSpawn();
			nextRoad = currentTypeRoad[1];
		}
	}
}
