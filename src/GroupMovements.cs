/*
 * Eases this object toward movePosition every frame with SmoothDamp, and ChangePosition switches
 * the target.
 */
using System;
using UnityEngine;

[Serializable]
public class GroupMovements : MonoBehaviour
{
	public float smoothTime = 1f;

	/// <summary>
	/// SmoothDamp updates this velocity through ref, so it must persist between frames for smooth
	/// motion.
	/// </summary>
	private Vector3 velocity = Vector3.zero;

	public int maxSpeed = 8;

	public Transform movePosition;

	public virtual void Update()
	{
		transform.position = Vector3.SmoothDamp(transform.position, movePosition.position, ref velocity, smoothTime, maxSpeed);
	}

	public virtual void ChangePosition(Transform newPosition)
	{
		movePosition = newPosition;
	}
}
