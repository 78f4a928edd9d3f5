/*
 * Unit initialiser for LorneRa. Its class constructor forces Borland.Delphi.Units.System, Windows,
 * SysUtils and GarlaRia.Units.GarlaRia, in that order, then calls the empty
 * _LorneRa_initialization hook; the class holds no other state.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using LorneRa;
using GarlaRia.Units;
using System.Runtime.CompilerServices;

namespace LorneRa.Units
{
    public sealed class LorneRa
    {
        /// <summary>
        /// GarlaRia initialises first, so file-version helpers are usable by the Jet checks.
        /// </summary>
        static LorneRa()
        {
            // Forcing LorneRa's own class constructor from inside it returns at once instead of
            // running it again.
            RuntimeHelpers.RunClassConstructor(typeof(LorneRa).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GarlaRia.Units.GarlaRia).TypeHandle);
            LorneRa._LorneRa_initialization();
        }

        public static void _LorneRa_initialization() {}
    }
}
