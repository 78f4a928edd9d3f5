/*
 * Declares platform-invoke entry points into kernel32 and user32 for MulDiv, the cursor position,
 * key state and SendMessage. The static constructor first runs the System and Types unit class
 * constructors and then calls InitializeUnit, which has an empty body.
 */
using Borland.Delphi;

namespace Borland.Vcl.Units
{
	using System;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Reflection.Emit;
	using Borland.Delphi.Units;
	using Borland.Delphi.Classes;
	using Borland.Vcl;

	/// <summary>
	/// SuppressUnmanagedCodeSecurity lets these native calls skip the runtime's stack walk for the
	/// unmanaged-code permission.
	/// </summary>
	[SuppressUnmanagedCodeSecurity()]
	sealed internal class Windows
	{

		[DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		internal extern static int MulDiv(int nNumber, int nNumerator, int nDenominator);

		[DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool GetCursorPos(out TPoint lpPoint);

		[DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		internal extern static short GetKeyState(int nVirtKey);

		/// <summary>
		/// CharSet.Auto lets the runtime pick the ANSI or wide SendMessage export, unlike the other
		/// imports, which are fixed to ANSI.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		[return: THandle]
		internal extern static IntPtr SendMessage([THandle()]IntPtr hWnd, uint Msg, [THandle()]IntPtr wParam, [THandle()]IntPtr lParam);
		static Windows()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			Borland.Vcl.Units.Windows.InitializeUnit();
		}

		internal static void InitializeUnit()
		{
		}

		/// <summary>
		/// Holds one private field for each Windows type name, each typed as the .NET type it maps
		/// to: IntPtr, LongBool or TPoint.
		/// </summary>
		private sealed class _cyvevia
		{

			private LongBool BOOL;

			private IntPtr LPCWSTR;

			private IntPtr PSID;

			private IntPtr PSECURITY_DESCRIPTOR;

			private IntPtr FARPROC;

			private IntPtr TFarProc;

			private IntPtr PROC_22;

			private global::Borland.Vcl.TPoint TPoint;

			private global::Borland.Vcl.TPoint tagPoint;

			private global::Borland.Vcl.TPoint _POINTL;

			private global::Borland.Vcl.TPoint TPointL;

			private IntPtr ENUMRESTYPEPROC;

			private IntPtr ENUMRESNAMEPROC;

			private IntPtr ENUMRESLANGPROC;

			private IntPtr TWinTrustSubject;

			private IntPtr HDEVNOTIFY;
		}
	}

} // Borland.Vcl.Units
