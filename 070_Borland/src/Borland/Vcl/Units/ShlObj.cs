/*
 * Exposes the shell call that turns a special-folder number into an item ID list, and runs the
 * initializers of the nine units it relies on, in a fixed order, before FinalizeSection.
 */
using Borland.Delphi;
namespace Borland.Vcl.Units
{
	using System;
	sealed class ShlObj
	{
		/// <summary>
		/// On success ppidl receives a shell-allocated item ID list that the caller owns and must
		/// release, for example with ActiveX.CoTaskMemFree; test the returned HRESULT with
		/// ActiveX.Succeeded before using the pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHGetSpecialFolderLocation", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.HRESULT]
		internal static extern int SHGetSpecialFolderLocation([Borland.Vcl.THandle] IntPtr hwndOwner, int nFolder, ref IntPtr ppidl);
		
		static ShlObj()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ShlObj).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			// ActiveX runs before CommCtrl here, so when CommCtrl's own initializer asks for
			// ActiveX it finds it already done and nothing runs twice.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActiveX).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CommCtrl).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ShellAPI).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinInet).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.UrlMon).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			FinalizeSection();
		}
		
		internal static void FinalizeSection()
		{
		}
	}
}
