/*
 * Declares the user32 GetKeyState import as an internal static method. The static constructor
 * first makes the Delphi System and Types unit classes run their class constructors, then calls
 * the empty Initialization hook.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;

namespace Borland.Vcl
{
	namespace Units
	{
		internal sealed class Windows
		{
			[DllImport("user32.dll", SetLastError=true, CharSet = CharSet.Ansi, EntryPoint="GetKeyState")]
			[SuppressUnmanagedCodeSecurity]
			internal static extern short GetKeyState(
				int nVirtKey);
			static Windows()
			{
				RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
				Initialization();
			}
			internal static void Initialization()
			{
			}
		}
	}
}
