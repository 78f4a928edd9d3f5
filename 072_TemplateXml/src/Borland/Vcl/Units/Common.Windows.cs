/*
 * Declares native Windows entry points from user32 and gdi32 for getting and releasing a window's
 * device context, sending a message, reading a system metric and measuring a string's text extent.
 * The static constructor first forces the class constructors of this unit, the Delphi System unit
 * and the Types unit to run, and then calls InitializeUnit. TypeAliases holds only private fields
 * named after native type names, each typed as the managed type used for that name.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
  internal sealed class Windows
  {
    /// <summary>
    /// Returns a device context handle for hWnd; each handle obtained here is to be given back
    /// through ReleaseDC with the same window handle.
    /// </summary>
    [return: Borland.Vcl.THandle]
    [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern System.IntPtr GetDC([Borland.Vcl.THandle] System.IntPtr hWnd);

    /// <summary>
    /// CharSet.Auto lets the runtime choose the ANSI or wide export; all four arguments are passed
    /// as raw handle-sized values.
    /// </summary>
    [return: Borland.Vcl.THandle]
    [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern System.IntPtr SendMessage([Borland.Vcl.THandle] System.IntPtr hWnd, uint Msg, [Borland.Vcl.THandle] System.IntPtr wParam, [Borland.Vcl.THandle] System.IntPtr lParam);

    [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int GetSystemMetrics(int nIndex);

    /// <summary>
    /// Returns non-zero when the device context was released and zero when it was not.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int ReleaseDC([Borland.Vcl.THandle] System.IntPtr hWnd, [Borland.Vcl.THandle] System.IntPtr hDC);

    /// <summary>
    /// Count is the number of characters of Str to measure; on success Size receives the width and
    /// height of that text in the context's current font.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern Borland.Delphi.LongBool GetTextExtentPoint([Borland.Vcl.THandle] System.IntPtr DC, string Str, int Count, out Borland.Vcl.TSize Size);
    private class TypeAliases
    {
      private Borland.Vcl.TSize TSize;
      private Borland.Vcl.TSize tagSIZE;
      private Borland.Vcl.TSize SIZE;
      private Borland.Delphi.LongBool BOOL;
      private System.IntPtr LPCWSTR;
      private System.IntPtr PSID;
      private System.IntPtr PSECURITY_DESCRIPTOR;
      private System.IntPtr FARPROC;
      private System.IntPtr TFarProc;
      private System.IntPtr PROC_22;
      private System.IntPtr ENUMRESTYPEPROC;
      private System.IntPtr ENUMRESNAMEPROC;
      private System.IntPtr ENUMRESLANGPROC;
      private System.IntPtr TWinTrustSubject;
      private System.IntPtr HDEVNOTIFY;
    }

    static Windows()
    {
      // Running the dependent units' class constructors before InitializeUnit means their static
      // state is ready whenever this unit's code first runs.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
        InitializeUnit();
    }
        /// <summary>
        /// Has no body, so unit initialization ends with the class-constructor calls above.
        /// </summary>
        internal static void InitializeUnit()
        {
        }
    }
}
