using UnityEngine;

public class HeyzapShowLeaderboardTest : MonoBehaviour{
	
	public float score;
	public HeyzapShowLeaderboardTest () {
		score = 10;
	}
	
	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	
		// Touch handling is in place but a completed tap does nothing.
		foreach(Touch t in Input.touches){
            if(guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended){
                continue;
            } else if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended){
			}
        }
	
	}
}
