// Stand-in for Boo's runtime (Boo.Lang.Runtime), which NuGet here does not serve: only op_Addition,
// the member src/ calls, joining two strings.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}
