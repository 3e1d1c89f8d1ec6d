/*
 * Swaps the material's main texture by message: 0 restores originalTexture, 1 shows blackTexture,
 * and other values change nothing.
 */
using UnityEngine;

[System.Serializable]
public class CarAviabilityTexture : MonoBehaviour
{
 public Texture2D originalTexture;
 public Texture2D blackTexture;
 
 public void ChangeTexture (int newTexture)
 {
  if (newTexture == 0)
  {
   gameObject.renderer.material.mainTexture = originalTexture;
  }
  else if (newTexture == 1)
  {
   gameObject.renderer.material.mainTexture = blackTexture;
  }
 }
}
