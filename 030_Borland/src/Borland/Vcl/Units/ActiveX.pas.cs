/*
 * Exposes the COM task-allocator free routine from ole32 and a success test for HRESULT codes,
 * plus an empty _Initialize hook.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Borland.Vcl.Units
{
    internal sealed class ActiveX
    {
        [DllImport("ole32.dll", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        internal static extern void CoTaskMemFree(IntPtr pv);

        internal static bool Succeeded([HRESULT]int Res)
        {
            // Only bit 31 decides the result: 0 and 1 pass, while 0x80004001 has bit 31 set and
            // fails.
            return (Res & 0x80000000) == 0;
        }

        internal static void _Initialize() { }

        #region Metadata
        private static class BORLAND_ATTRIBUTES
        {
            private static IntPtr PSafeArray;

        }
        #endregion
    }
}
