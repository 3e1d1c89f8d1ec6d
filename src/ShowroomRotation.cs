/*
 * Spins this object about its local z axis at rotationSpeed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class ShowroomRotation : MonoBehaviour
{
 public float rotationSpeed;
 
 public void Update ()
 {
  transform.Rotate(Vector3.forward * Time.deltaTime * rotationSpeed);
 }
}
