/*
 * Holds only initialization: the static constructor runs the System, Types, Windows, Messages,
 * ActiveX and WinUtils unit initializers in that order, then calls FinalizeSection.
 */
using Borland.Delphi;
namespace Borland.Vcl.Units
{
	sealed class CommCtrl
	{
		static CommCtrl()
		{
			// Calling RunClassConstructor on the type whose initializer is already running returns
			// without running it again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CommCtrl).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActiveX).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
			FinalizeSection();
		}
		
		internal static void FinalizeSection()
		{
		}
	}
}
