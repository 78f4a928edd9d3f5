/*
 * Binds the Win32 GetTickCount call and makes the runtime System and Types units initialize before
 * this unit's empty initializer runs.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Vcl.Units
{
	internal sealed class Windows
	{
		/// <summary>
		/// GetTickCount returns the milliseconds since system start as a uint, so the value wraps
		/// to zero after about 49.7 days.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint="GetTickCount", CharSet=CharSet.Ansi, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
        internal static extern uint GetTickCount();

        #region Nested Types
        #endregion
        #region Life and death

        static Windows() 
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			InitializeWindowsUnit();
		}
		internal static void InitializeWindowsUnit()
		{
		}
		#endregion
	}
}
