using UnityEngine;

public class HeyzapSubmitScoreTest : MonoBehaviour{
	
	public float score;
	public HeyzapSubmitScoreTest () {
		score = 10;
	}
	
	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	
		// Each completed tap over the texture adds one to score.
		foreach(Touch t in Input.touches){
            if(guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended){
                continue;
            } else if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended){
				score += 1;
			}
        }
	
	}
}
