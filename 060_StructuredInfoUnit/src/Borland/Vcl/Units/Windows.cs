/*
 * Declares two native imports, GetDeviceCaps from gdi32.dll and GetSystemMetrics from user32.dll.
 * Static construction initializes System and Types before calling the empty InitializeUnit.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace Borland.Vcl.Units;
internal sealed class Windows
{
    /// <summary>
    /// SetLastError = true lets a caller read this call's Win32 error through
    /// Marshal.GetLastWin32Error. DC is a device context handle, and Index picks which capability
    /// value is returned.
    /// </summary>
    [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps", CharSet = CharSet.Ansi, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetDeviceCaps([THandle] nint DC, int Index);

    /// <summary>
    /// nIndex picks the system metric to return. The import takes no strings, so its CharSet
    /// setting has no effect.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "GetSystemMetrics", CharSet = CharSet.Ansi, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetSystemMetrics(int nIndex);

    static Windows()
    {
        RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
        InitializeUnit();
    }

    internal static void InitializeUnit()
    {
    }

    private static class AUnitRec
    {
        private static nint LPCWSTR;
        private static nint PSID;
        private static nint PSECURITY_DESCRIPTOR;
        private static nint FARPROC;
        private static nint TFarProc;
        private static nint PROC_22;
        private static nint ENUMRESTYPEPROC;
        private static nint ENUMRESNAMEPROC;
        private static nint ENUMRESLANGPROC;
        private static nint TWinTrustSubject;
        private static nint HDEVNOTIFY;
    }
}
