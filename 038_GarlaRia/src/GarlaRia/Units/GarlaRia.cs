/*
 * Unit facade for GarlaRia. Its two static functions forward straight to TVersionCommon and return
 * the result unchanged. The class constructor forces System, WinUtils, Windows and SysUtils before
 * the empty _GarlaRia_initialization hook. TXmlVersion calls both functions to build a file path
 * and read its version.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using GarlaRia;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GarlaRia.Units
{
    public sealed class GarlaRia
    {
        static GarlaRia()
        {
            RuntimeHelpers.RunClassConstructor(typeof(GarlaRia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            GarlaRia._GarlaRia_initialization();
        }

        public static string GetWindowsSystemFolder()
        {
            return TVersionCommon.GetWindowsSystemFolder();
        }

        /// <summary>
        /// aFilePath is passed through untouched; this forwarder does no existence check, so
        /// callers such as TXmlVersion test the file first.
        /// </summary>
        public static string GetWin32FileVersion([In] string aFilePath)
        {
            return TVersionCommon.GetWin32FileVersion(aFilePath);
        }

        public static void _GarlaRia_initialization() {}
    }
}
