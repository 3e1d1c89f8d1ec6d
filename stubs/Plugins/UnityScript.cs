// Stand-in for UnityScript's runtime library (UnityScript.Lang), which no registry serves: only
// parseInt, the member src/ calls. A char passed in is taken as its character code, which is what the
// callers' "minus 48" expects.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(int value)
		{
			return value;
		}
	}
}
