// Stand-in for the video-ad plugin's component that receives PlayVideo. There is no ad service here,
// so it plays nothing and logs that.
using UnityEngine;

public class VideoAds : MonoBehaviour
{
	public void PlayVideo()
	{
		Debug.Log("PlayVideo: no video ad service here");
	}
}
