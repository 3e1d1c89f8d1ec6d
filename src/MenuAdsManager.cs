using UnityEngine;

/// <summary>
/// The main menu's ads manager, which GUIMainMenuBack finds on adsManagerObj. Nothing calls any of
/// its members yet.
/// </summary>
public class MenuAdsManager : MonoBehaviour {
}
