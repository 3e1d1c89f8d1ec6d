/*
 * Fades a localized warning in, waits for a touch, fades it out, and then loads MainMenu behind a
 * loading texture. ShowWarning picks textures by the Language preference and enables fade-in after
 * a half-second delay. Once alpha nears 1, ShowOff enables fade-out after another half second.
 * LoadMainMenu skips the whole sequence. language indexes both texture arrays, so each array needs
 * an entry for every language value.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class IntroWarning : MonoBehaviour
{
 public bool showOn;
 public bool showOff;

 public Texture2D[] warningTexture;
 public Texture2D[] loadingTexture;
 public int language;

 public bool touched;

 public bool showWarning;
 
 public void Start ()
 {
  Color color = renderer.material.color;
  color.a = 0;
  renderer.material.color = color;
 }
 
 public void Update ()
 {
  if (Input.touchCount > 0)
  {
   // touched stays true once set, so a touch made during the fade-in still allows the later
   // fade-out.
   touched = true;
  }
 
  if (showWarning)
  {
   if (showOn == true)
   {
    Color fadeInColor = renderer.material.color;
    // At 1/2.5 alpha per second, a fade from 0 to 1 takes about 2.5 seconds.
    fadeInColor.a = renderer.material.color.a + Time.deltaTime / 2.5f;
    renderer.material.color = fadeInColor;
    if (renderer.material.color.a > 0.99f)
    {
     StartCoroutine(ShowOff());
    }
   } else if (showOff == true && touched == true)
   {
    Color fadeOutColor = renderer.material.color;
    fadeOutColor.a = renderer.material.color.a - Time.deltaTime / 2.5f;
    renderer.material.color = fadeOutColor;
    if (renderer.material.color.a < 0.01f)
    {
     renderer.material.mainTexture = loadingTexture[language];
     Color loadingColor = renderer.material.color;
     loadingColor.a = 1;
     renderer.material.color = loadingColor;
     Application.LoadLevel("MainMenu");
    }
   } 
  }
 }
 
 public void ShowWarning ()
 {
  language = PlayerPrefs.GetInt("Language", 0);

  renderer.material.mainTexture = warningTexture[language];
  showWarning = true;
  StartCoroutine(ShowOn());
 }
 
 public void LoadMainMenu () 
 {
  language = PlayerPrefs.GetInt("Language", 0);

  renderer.material.mainTexture = loadingTexture[language];
  Color color = renderer.material.color;
  color.a = 1;
  renderer.material.color = color;
  Application.LoadLevel("MainMenu");
 }
 
 public IEnumerator ShowOn ()
 {
  yield return new WaitForSeconds(0.5f);
  showOn = true;
  showOff = false;
 }
 
 public IEnumerator ShowOff ()
 {
  yield return new WaitForSeconds(0.5f);
  showOff = true;
  showOn = false;
 }
}
