/*
 * Moves this object along z to keep its starting z offset from the target, but only when the
 * target reaches a new furthest z, so it never moves back and never changes x or y. SetTarget
 * keeps both the old offset and the old furthest z.
 */
using UnityEngine;

[System.Serializable]
public class FollowTransformZOffsetMineNoBack : MonoBehaviour 
{
	public Transform targetTransform;
	public float lastTargetTransformZ;
	
	public Vector3 offset;
	
	public void Start () 
	{
    	offset = transform.position - targetTransform.position;
    	lastTargetTransformZ = targetTransform.position.z;
	}
	public void LateUpdate() 
	{
		if (lastTargetTransformZ < targetTransform.position.z)
		{
    		Vector3 position = transform.position;
    		position.z = targetTransform.position.z + offset.z;
    		transform.position = position;
    		lastTargetTransformZ = targetTransform.position.z;
		}
	}
	
	public void SetTarget (Transform newTarget)
	{
		targetTransform = newTarget;
	}
}
