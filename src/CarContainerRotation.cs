/*
 * Spins this object about its local up axis at rotationSpeed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class CarContainerRotation : MonoBehaviour
{
 public float rotationSpeed;

 public void Update ()
 {
  transform.Rotate(Vector3.up * Time.deltaTime * rotationSpeed);
 }
}
