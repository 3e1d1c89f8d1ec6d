/*
 * Holds a score set to 10 by the constructor and an achievement ID set in the inspector, and each
 * frame hit-tests every touch against its GUI texture.
 */
using UnityEngine;

public class HeyzapSubmitAchievementTest : MonoBehaviour{
	
	public float score;
	public HeyzapSubmitAchievementTest () {
		score = 10;
	}
	
	public string achievementID;
	
	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	
		foreach(Touch t in Input.touches){
            if(guiTexture.HitTest(t.position) && t.phase != TouchPhase.Ended){
                continue;
            } else if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Ended){
			}
        }
	
	}
}
