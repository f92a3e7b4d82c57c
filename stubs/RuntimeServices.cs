// Stand-in for Boo's runtime (Boo.Lang.Runtime), which no package registry serves: only the two
// conversions that the scripts converted from UnityScript call.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// Unboxes any boxed number as an int.
		/// </summary>
		public static int UnboxInt32(object value)
		{
			return Convert.ToInt32(value);
		}

		/// <summary>
		/// Returns the value as the given type, converting it when it is not one already.
		/// </summary>
		public static object Coerce(object value, Type toType)
		{
			if(value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			return Convert.ChangeType(value, toType);
		}
	}
}
