/*
 * Hides listed objects, shows one random tip object and loads GameScene.
 */
using System;
using UnityEngine;

[Serializable]
public class Tips : MonoBehaviour
{
	public GameObject[] objectsToDeactivate;
	public GameObject[] tipsObj;
	public int i;
	public virtual void LoadNewLevel()
	{
		for(i = 0; i < objectsToDeactivate.Length; ++i)
		{
			objectsToDeactivate[i].active = false;
		}
		// Integer Random.Range excludes the upper bound, so any tip index can be picked.
		tipsObj[UnityEngine.Random.Range(0, tipsObj.Length)].active = true;
		Application.LoadLevel("GameScene");
	}
}
