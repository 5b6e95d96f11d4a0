// A stand-in for the Unity engine's Boo.Lang runtime: the `+` of UnityScript code converted to C#, a string concatenation.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
