/*
 * Holds only initialization: its static constructor runs the System, Windows and Types unit
 * initializers in that order, so they are ready before this class is used, then calls
 * FinalizeSection.
 */
using Borland.Delphi;
namespace Borland.Vcl.Units
{
	sealed class ShellAPI
	{
		static ShellAPI()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ShellAPI).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			FinalizeSection();
		}
		
		internal static void FinalizeSection()
		{
		}
	}
}
