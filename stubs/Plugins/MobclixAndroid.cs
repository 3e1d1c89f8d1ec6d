// Stand-in for the Mobclix ad SDK's Android plugin: only getScreenDensity, which returns the density
// the host set (Player.density), 0 (not reported) by default.
using UnityEngine;

public static class MobclixAndroid
{
	public static float getScreenDensity()
	{
		return Player.density;
	}
}
