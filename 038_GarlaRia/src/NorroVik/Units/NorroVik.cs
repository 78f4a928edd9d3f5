/*
 * Unit initialiser for NorroVik. Its class constructor forces Borland.Delphi.Units.System,
 * Windows, SysUtils and GarlaRia.Units.GarlaRia, in that order, then calls the empty
 * _NorroVik_initialization hook. TXmlVersion's class constructor forces this one before
 * GetMsXml4Version runs.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using GarlaRia.Units;
using NorroVik;
using System.Runtime.CompilerServices;

namespace NorroVik.Units
{
    public sealed class NorroVik
    {
        /// <summary>
        /// GarlaRia initialises first because the XML check uses its system-folder and file-version
        /// helpers.
        /// </summary>
        static NorroVik()
        {
            RuntimeHelpers.RunClassConstructor(typeof(NorroVik).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GarlaRia.Units.GarlaRia).TypeHandle);
            NorroVik._NorroVik_initialization();
        }

        public static void _NorroVik_initialization() {}
    }
}
