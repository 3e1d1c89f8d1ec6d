/*
 * Spinning pickup that restores life: a Player-tagged collider entering its trigger sends
 * RestoreLife with life to that collider's root, and the pickup is destroyed. It also destroys
 * itself after staying unseen by every camera for visibleTime seconds.
 */
using UnityEngine;

[System.Serializable]
public class Life : MonoBehaviour
{
 public float rotationSpeed;
 public int life;
 public bool isVisible;
 public float visibleNextTime;
 public float visibleTime;
 
 public void Start ()
 {
  visibleNextTime = Time.time + visibleTime;
 }
 
 public void Update ()
 {
  transform.Rotate(Vector3.up * Time.deltaTime * rotationSpeed);
 
  if (renderer.isVisible == false)  
  {
   isVisible = false;
   if (visibleNextTime < Time.time)
   {
    Destroy(gameObject);
   }
  }
  else
  {
   visibleNextTime = Time.time + visibleTime;
   isVisible = true;
  }
 }
 
 public void OnTriggerEnter (Collider hit)
 {
  if (hit.collider.tag == "Player")
  {
   hit.collider.gameObject.transform.root.gameObject.SendMessage("RestoreLife", life);
   Destroy(gameObject);
  }
 }
}
