/*
 * Toggles pause by swapping which of two object lists is active and setting Time.timeScale to a
 * near-zero value; FinishPause reverses both.
 */
using UnityEngine;

public class PauseMenuManager : MonoBehaviour {
	
	public GameObject[] objectsToShowOnPause;
	public GameObject[] objectsToHideOnPause;
	
	public int i;
	
	public void StartPause(){
		
		for(i =0 ; i < objectsToShowOnPause.Length; i++){
			objectsToShowOnPause[i].active = true;
		}
		
		for(i = 0; i < objectsToHideOnPause.Length; i++){
			objectsToHideOnPause[i].active = false;
		}
		
		// At 0.000001 each frame's deltaTime is tiny, so time-scaled movement and timers nearly
		// stop.
		Time.timeScale =  0.000001f;
	}
	
	public void FinishPause(){
		
		for(i = 0; i < objectsToShowOnPause.Length; i++){
			objectsToShowOnPause[i].active = false;
		}
		
		for(i =0 ; i < objectsToHideOnPause.Length; i++){
			objectsToHideOnPause[i].active = true;
		}
		
		Time.timeScale = 1f;
	}
}
