/*
 * Restores normal time flow when it starts, then removes its own game object.
 */
using UnityEngine;

public class CheckTimeScale : MonoBehaviour {
	
	public void Start(){
		Time.timeScale = 1;
		Destroy(gameObject);
	}
}
