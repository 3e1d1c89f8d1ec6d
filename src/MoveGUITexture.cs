using UnityEngine;

[System.Serializable]
public class MoveGUITexture : MonoBehaviour {

	//TIME TO TAKE TO REACH THE FINAL DESTINATION
	public float smoothTime = 0.1f;
	private Vector3 velocity = Vector3.zero;
	public int maxSpeed = 10;
	
	//FINAL POSITION TO REACH
	public Transform movePosition;
	
	/// <summary>
	/// Runs every frame with no null check, so movePosition must be assigned before the first
	/// frame. maxSpeed caps the SmoothDamp speed, so long moves take longer than smoothTime.
	/// </summary>
	public void Update () {
		//MOVE SMOOTHLY TOWARDS THE TARGET POSITION
		transform.position = Vector3.SmoothDamp(transform.position, movePosition.position, ref velocity, smoothTime, maxSpeed);		
	}
	
	public void ChangePosition(Transform newPosition) {
		//SET A NEW POSITION TO WHERE THE OBJECT HAS TO MOVE
		movePosition = newPosition;			
	}
	
}
