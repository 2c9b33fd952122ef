// Stand-in for Boo's runtime (Boo.Lang), which NuGet does not serve: the one call the game makes.
namespace Boo.Lang.Runtime
{
	/// <summary>
	/// Boo's truth test for any value.
	/// </summary>
	public static class RuntimeServices
	{
		/// <summary>
		/// Null is false, a bool is itself, a number is true when not zero, anything else is true.
		/// </summary>
		public static bool ToBool(object value)
		{
			if (value == null)
				return false;
			if (value is bool b)
				return b;
			if (value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint || value is long || value is ulong || value is float || value is double || value is decimal)
				return System.Convert.ToDouble(value) != 0;
			return true;
		}
	}
}
