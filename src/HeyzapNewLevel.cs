using UnityEngine;

public class HeyzapNewLevel : MonoBehaviour{
	
	public float score;
	public HeyzapNewLevel () {
		score = 10;
	}
	
	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	
		// Touch end over this texture loads the main menu.
		foreach(Touch t in Input.touches){
            if(guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended){
                continue;
            } else if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended){
				Application.LoadLevel("MainMenu");
			}
        }
	
	}
}
