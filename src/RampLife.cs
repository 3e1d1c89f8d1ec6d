using UnityEngine;

public class RampLife : MonoBehaviour {
	public bool isVisible;
	public float visibleNextTime;
	public float visibleTime;
	
	// Use this for initialization
	public void Start () {
		visibleNextTime = Time.time + visibleTime;
	}
	
	// Update is called once per frame
	public void Update () {
		
		// A ramp is destroyed only after staying off camera for visibleTime seconds; being seen
		// again restarts the timer.
		if(!renderer.isVisible){
			isVisible = false;
			if(visibleNextTime < Time.time){
				Destroy(gameObject);
			}
		}else {
			visibleNextTime = Time.time + visibleTime;
			isVisible = true;
		}	
	}
}
