/*
 * Makes the Win32 DrawText function in user32.dll callable from managed code, with automatic
 * character set and last-error capture. The static constructor forces the type initializers of the
 * system and Types units to run before calling Initialize, which is empty.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
	internal sealed class Windows
	{
		// Pseudo class to import external header declarations
		[DllImport("user32.dll", EntryPoint = "DrawText", CharSet=CharSet.Auto, SetLastError=true)][SuppressUnmanagedCodeSecurity()]internal static extern int DrawText([THandle]IntPtr hDC, string lpString, int nCount, ref TRect lpRect, uint uFormat);
		
		static Windows()
		{
			// Asking for this class's own initializer while it is already running on the same
			// thread returns without running it again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Initialize();
		}
		
		internal static void Initialize(){
		}
	}
}
