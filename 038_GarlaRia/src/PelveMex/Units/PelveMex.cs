/*
 * Unit initialiser for PelveMex, with no state or functions of its own. Its class constructor
 * forces Borland.Delphi.Units.System, Windows, SysUtils, GarlaRia.Units.GarlaRia and
 * VersionInfo.Units.VersionInfo, in that order, then calls the empty _PelveMex_initialization
 * hook.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using PelveMex;
using GarlaRia.Units;
using System.Runtime.CompilerServices;
using VersionInfo.Units;

namespace PelveMex.Units
{
    public sealed class PelveMex
    {
        /// <summary>
        /// Initialises GarlaRia and VersionInfo first, because the C++ runtime checks rely on
        /// file-version reading.
        /// </summary>
        static PelveMex()
        {
            // Forcing PelveMex's own class constructor from inside it returns immediately rather
            // than re-entering it.
            RuntimeHelpers.RunClassConstructor(typeof(PelveMex).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GarlaRia.Units.GarlaRia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(VersionInfo.Units.VersionInfo).TypeHandle);
            PelveMex._PelveMex_initialization();
        }

        public static void _PelveMex_initialization() {}
    }
}
