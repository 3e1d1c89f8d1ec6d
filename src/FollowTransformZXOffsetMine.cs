/*
 * Keeps this object at its starting x and z offset from targetTransform in LateUpdate, after
 * targets have moved; y is left unchanged.
 */
using UnityEngine;

[System.Serializable]
public class FollowTransformZXOffsetMine : MonoBehaviour 
{
	public Transform targetTransform;
	public Vector3 offset;
	
	public void Start () 
	{
    	offset = transform.position - targetTransform.position;
	}
	public void LateUpdate() 
	{
    	Vector3 positionZ = transform.position;
    	positionZ.z = targetTransform.position.z + offset.z;
    	transform.position = positionZ;
		Vector3 positionX = transform.position;
		positionX.x = targetTransform.position.x + offset.x;
		transform.position = positionX;
	}
}
