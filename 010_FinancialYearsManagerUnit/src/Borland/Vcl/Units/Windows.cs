/*
 * Declares the Win32 SendMessage function from user32.dll for direct calls, with handle-typed
 * parameters and result, and with the Win32 last-error value kept after each call.
 */
using System;
using System.Security;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;

namespace Borland.Vcl.Units
{
  internal sealed class Windows
  {
    #region Methods
    [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [return: THandle]
    internal static extern IntPtr SendMessage([THandle]IntPtr hWnd, uint Msg, [THandle]IntPtr wParam, [THandle]IntPtr lParam);
    #endregion
  }
}
