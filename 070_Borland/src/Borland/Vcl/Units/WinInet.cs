/*
 * Holds only initialization: its static constructor runs the System and Windows unit initializers
 * in that order and then calls FinalizeSection.
 */
using Borland.Delphi;
namespace Borland.Vcl.Units
{
	sealed class WinInet
	{
		static WinInet()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinInet).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			FinalizeSection();
		}
		
		internal static void FinalizeSection()
		{
		}
	}
}
