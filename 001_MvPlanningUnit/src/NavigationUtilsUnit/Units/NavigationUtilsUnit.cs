/*
 * Does only static setup: it forces System's class constructor before the empty Initialization,
 * and it keeps a default-valued TReAction field.
 */
using Borland.Delphi;

namespace NavigationUtilsUnit.Units
{
	public sealed class NavigationUtilsUnit
	{
		private static class TypeReferences
		{
			private readonly static TReAction TReAction;
		}

		static NavigationUtilsUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
