/*
 * Declares kernel32 entry points for loading resources from a module and for reading or setting
 * the calling thread's locale. A resource is reached by calling FindResource, then LoadResource on
 * the handle it returns, then LockResource to get a pointer to its bytes. FreeResource releases
 * it, and LoadLibraryEx supplies a module handle to search. Every import sets SetLastError, so the
 * Win32 error code of a failed call can be read with Marshal.GetLastWin32Error straight after it.
 */
namespace Borland.Vcl.Units
{
	using Borland.Delphi;
	
	
	internal sealed class Windows
	{
		/// <summary>
		/// CharSet.Auto without exact spelling lets the marshaller bind the Unicode or ANSI export
		/// and marshal lpName to match. lpType is a plain int, so only numeric resource types can
		/// be named through this declaration.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="FindResource")]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle()]
		internal static extern System.IntPtr FindResource([Borland.Vcl.THandle()] System.IntPtr hModule, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpName, [System.Runtime.InteropServices.In()] int lpType);
		
		/// <summary>
		/// Like every import here, this one is marked SuppressUnmanagedCodeSecurity, which skips
		/// the unmanaged-code permission stack walk on each call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="FreeResource")]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool FreeResource([Borland.Vcl.THandle()] System.IntPtr hResData);
		
		/// <summary>
		/// Returns the thread's locale as a uint. SetThreadLocale below takes the same uint, so a
		/// value read here can be passed back to it later.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="GetThreadLocale")]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern uint GetThreadLocale();
		
		/// <summary>
		/// lpLibFileName is marshalled under CharSet.Auto, the same as in FindResource. hFile and
		/// dwFlags go to the API unchanged, and a zero IntPtr result means the library was not
		/// loaded.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="LoadLibraryEx")]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle()]
		internal static extern System.IntPtr LoadLibraryEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpLibFileName, [Borland.Vcl.THandle()] [System.Runtime.InteropServices.In()] System.IntPtr hFile, [System.Runtime.InteropServices.In()] uint dwFlags);
		
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="LoadResource")]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle()]
		internal static extern System.IntPtr LoadResource([Borland.Vcl.THandle()] System.IntPtr hModule, [Borland.Vcl.THandle()] System.IntPtr hResInfo);
		
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="LockResource")]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern System.IntPtr LockResource([Borland.Vcl.THandle()] System.IntPtr hResData);
		
		/// <summary>
		/// The LongBool result is false when the locale was not set.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="SetThreadLocale")]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool SetThreadLocale([System.Runtime.InteropServices.In()] uint Locale);
		
		#region External file references
		/// <summary>
		/// Starts the System and Types units before this unit's hook runs. The first call targets
		/// this type itself and returns at once, because this initializer is already running on the
		/// thread.
		/// </summary>
		static Windows()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Windows.@_InitExe();
		}
		
		static void @_InitExe()
		{
		}
		#endregion
		#region _PInvoke
		/// <summary>
		/// BOOL is declared as LongBool and every other field as IntPtr, so each of these names is
		/// held as a plain pointer-sized value.
		/// </summary>
		private sealed class _PInvoke
		{
			internal Borland.Delphi.LongBool BOOL;
			internal System.IntPtr LPCWSTR;
			internal System.IntPtr PSID;
			internal System.IntPtr PSECURITY_DESCRIPTOR;
			internal System.IntPtr FARPROC;
			internal System.IntPtr TFarProc;
			internal System.IntPtr PROC_22;
			internal System.IntPtr ENUMRESTYPEPROC;
			internal System.IntPtr ENUMRESNAMEPROC;
			internal System.IntPtr ENUMRESLANGPROC;
			internal System.IntPtr TWinTrustSubject;
			internal System.IntPtr HDEVNOTIFY;
		}
		#endregion
	}
}
