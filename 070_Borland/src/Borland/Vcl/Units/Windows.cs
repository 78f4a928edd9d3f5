/*
 * Declares kernel32 and user32 calls for copying, deleting and moving files, writing debug output
 * and posting window messages, each with SetLastError set so the Win32 error is kept after the
 * call. GetLastError returns the last error as an unsigned code, and the static constructor runs
 * the System and Types initializers before FinalizeSection. A nested class records Win32 type
 * names next to the CLR types used for them.
 */
using Borland.Delphi;
namespace Borland.Vcl.Units
{
	using System;
	sealed class Windows
	{
		/// <summary>
		/// CharSet.Auto resolves to the wide-character entry points on Windows NT-based systems.
		/// The LongBool result is true on success, and when bFailIfExists is true the copy fails if
		/// the target already exists.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "CopyFile", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool CopyFile(string lpExistingFileName, string lpNewFileName, Borland.Delphi.LongBool bFailIfExists);
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "DeleteFile", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool DeleteFile(string lpFileName);
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "MoveFile", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool MoveFile(string lpExistingFileName, string lpNewFileName);
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "OutputDebugString", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void OutputDebugString(string lpOutputString);
		/// <summary>
		/// PostMessage only queues the message and returns without waiting for the window to handle
		/// it. A false result means nothing was queued, and the error is kept because SetLastError
		/// is true.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool PostMessage([Borland.Vcl.THandle] IntPtr hWnd, uint Msg, [Borland.Vcl.THandle] IntPtr wParam, [Borland.Vcl.THandle] IntPtr lParam);
		
		static Windows()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			FinalizeSection();
		}
		
		internal static uint GetLastError()
		{
			return ((uint)(Borland.Delphi.Units.System.GetLastError()));
		}
		
		internal static void FinalizeSection()
		{
		}
		
		sealed class NonpublicElements
		{
			#pragma warning disable 169
			/// <summary>
			/// BOOL maps to LongBool, the same type the P/Invoke declarations above use for Win32
			/// boolean results and flags.
			/// </summary>
			private Borland.Delphi.LongBool BOOL;
			#pragma warning restore 169
			
			#pragma warning disable 169
			/// <summary>
			/// Every remaining name in this class is held as IntPtr.
			/// </summary>
			private IntPtr LPCWSTR;
			#pragma warning restore 169
			
			#pragma warning disable 169
			private IntPtr PSID;
			#pragma warning restore 169
			
			#pragma warning disable 169
			private IntPtr PSECURITY_DESCRIPTOR;
			#pragma warning restore 169
			
			#pragma warning disable 169
			private IntPtr FARPROC;
			#pragma warning restore 169
			
			#pragma warning disable 169
			private IntPtr TFarProc;
			#pragma warning restore 169
			
			#pragma warning disable 169
			private IntPtr PROC_22;
			#pragma warning restore 169
			
			#pragma warning disable 169
			private IntPtr ENUMRESTYPEPROC;
			#pragma warning restore 169
			
			#pragma warning disable 169
			private IntPtr ENUMRESNAMEPROC;
			#pragma warning restore 169
			
			#pragma warning disable 169
			private IntPtr ENUMRESLANGPROC;
			#pragma warning restore 169
			
			#pragma warning disable 169
			private IntPtr TWinTrustSubject;
			#pragma warning restore 169
			
			#pragma warning disable 169
			private IntPtr HDEVNOTIFY;
			#pragma warning restore 169
		}
	}
}
