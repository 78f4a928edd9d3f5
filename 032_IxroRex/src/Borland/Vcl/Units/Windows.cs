/*
 * Touching this class forces the Delphi System and Types class constructors to run, in that order,
 * and then calls the empty initialization hook.
 */
using System.Runtime.CompilerServices;

namespace Borland.Vcl.Units
{
	internal sealed class Windows 
	{
		static Windows()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			UnitInitialization();
		}

		internal static void UnitInitialization()
		{
		}
	}
}
