/*
 * Keeps this collider a fixed z distance from a target, moving it only when the target advances
 * along z, and switches off physics contact between layers it touches.
 */
using System;
using UnityEngine;

[Serializable]
public class BackLimitCollider : MonoBehaviour
{
	public Transform targetTransform;
	public float lastTargetTransformZ;
	public Vector3 offset;
	public virtual void Start()
	{
		offset = transform.position - targetTransform.position;
		lastTargetTransformZ = targetTransform.position.z;
		Physics.IgnoreLayerCollision(12, 9, true);
	}
	public virtual void LateUpdate()
	{
		// The recorded z only rises, so the collider never follows the target backward.
		if(lastTargetTransformZ < targetTransform.position.z)
		{
			Vector3 newPosition = transform.position;
			newPosition.z = targetTransform.position.z + offset.z;
			transform.position = newPosition;
			lastTargetTransformZ = targetTransform.position.z;
		}
	}
	public virtual void OnCollisionEnter(Collision hit)
	{
		if(hit.collider.gameObject.layer == 11)
		{
			return;
		}
		// Layer 11 is excluded; any other layer that touches this one stops colliding with it from
		// then on.
		Physics.IgnoreLayerCollision(gameObject.layer, hit.collider.gameObject.layer, true);
	}
	public virtual void SetTarget(Transform newTarget)
	{
		targetTransform = newTarget;
	}
}
