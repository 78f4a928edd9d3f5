using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Vcl.Units
{
	internal sealed class Windows
	{
		/// <summary>
		/// Win32 import; the process id lets a caller compare a found window's owner against the
		/// current process.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="GetCurrentProcessId", CharSet=System.Runtime.InteropServices.CharSet.Ansi, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern uint GetCurrentProcessId();

		/// <summary>
		/// CharSet Auto picks the wide entry point on NT-based Windows, so non-ASCII text in debug
		/// output is kept.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="OutputDebugString", CharSet=System.Runtime.InteropServices.CharSet.Auto, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void OutputDebugString(string lpOutputString);

		/// <summary>
		/// Returns the active window of the calling thread's message queue only, or zero when this
		/// thread owns none.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetActiveWindow", CharSet=System.Runtime.InteropServices.CharSet.Ansi, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		[return: THandle()]
		internal static extern nint GetActiveWindow();

		/// <summary>
		/// Used with an application's main window to find the popup that should receive focus
		/// instead of the owner.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetLastActivePopup", CharSet=System.Runtime.InteropServices.CharSet.Ansi, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		[return: THandle()]
		internal static extern nint GetLastActivePopup([THandle()] nint hWnd);

		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="IsIconic", CharSet=System.Runtime.InteropServices.CharSet.Ansi, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern LongBool IsIconic([THandle()] nint hWnd);

		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="IsWindowEnabled", CharSet=System.Runtime.InteropServices.CharSet.Ansi, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern LongBool IsWindowEnabled([THandle()] nint hWnd);

		/// <summary>
		/// Windows may refuse foreground changes from a process that is not itself in the
		/// foreground; the LongBool result reports that.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="SetForegroundWindow", CharSet=System.Runtime.InteropServices.CharSet.Ansi, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern LongBool SetForegroundWindow([THandle()] nint hWnd);

		/// <summary>
		/// Unit start-up order: the dependent units' class constructors run before this unit's
		/// Initialization, mirroring the uses order.
		/// </summary>
		static Windows()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Initialization();
		}

		internal static void Initialization()
		{
		}
	}

	/// <summary>
	/// Holds only start-up ordering; its initialization depends on Messages as well as Windows and
	/// Types.
	/// </summary>
	internal sealed class ActiveX
	{
		static ActiveX()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Initialization();
		}

		internal static void Initialization()
		{
		}
	}

	/// <summary>
	/// Start-up ordering only; Windows must be initialized before this unit's Initialization runs.
	/// </summary>
	internal sealed class ShellAPI
	{
		static ShellAPI()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ShellAPI).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Initialization();
		}

		internal static void Initialization()
		{
		}
	}

	/// <summary>
	/// Start-up ordering only; depends on System and Windows.
	/// </summary>
	internal sealed class SHFolder
	{
		static SHFolder()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SHFolder).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			Initialization();
		}

		internal static void Initialization()
		{
		}
	}
}
