/*
 * Unit initialization only: forces the runtime and type units' static constructors, then runs the
 * empty InitializeWindows.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl.Units {
	internal sealed class Windows
	{
		static Windows()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			InitializeWindows();
		}
		
		internal static void InitializeWindows()
		{
		}
	}
}
