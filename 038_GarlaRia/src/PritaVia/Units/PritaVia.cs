/*
 * Unit facade for PritaVia. It publishes four resource-key constants for error messages and four
 * static functions that forward to TAdobeReaderVersion. The class constructor forces its dependent
 * units before the empty _PritaVia_initialization hook, so these units are ready whenever this
 * type is first touched.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using CYVEVIAMessagesUnit.Units;
using PritaVia;
using CyveviaSystemUtils.Units;
using GarlaRia.Units;
using RegistryUtilsUnit.Units;
using System.Runtime.CompilerServices;

namespace PritaVia.Units
{
    public sealed class PritaVia
    {
        /// <summary>
        /// Each constant carries TResourceKeyString, and each value is the unit name PritaVia, a
        /// colon and the constant's own name, so the four values are distinct.
        /// </summary>
        [TResourceKeyString]
        public const string PDFOutOfResourcesErrMsg = "PritaVia:PDFOutOfResourcesErrMsg";

        [TResourceKeyString]
        public const string PDFNoReaderErrMsg = "PritaVia:PDFNoReaderErrMsg";

        [TResourceKeyString]
        public const string PDFFileNotFoundErrMsg = "PritaVia:PDFFileNotFoundErrMsg";

        [TResourceKeyString]
        public const string PDFUnknownReaderErrMsg = "PritaVia:PDFUnknownReaderErrMsg";

        /// <summary>
        /// Ten units are forced here before the hook, among them ShellAPI, Classes,
        /// CYVEVIAMessagesUnit, GarlaRia, CyveviaSystemUtils and RegistryUtilsUnit; SysUtils comes
        /// last of them.
        /// </summary>
        static PritaVia()
        {
            RuntimeHelpers.RunClassConstructor(typeof(PritaVia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ShellAPI).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GarlaRia.Units.GarlaRia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RegistryUtilsUnit.Units.RegistryUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            PritaVia._PritaVia_initialization();
        }

        /// <summary>
        /// This and the three functions below call the same-named static method on
        /// TAdobeReaderVersion and return its result unchanged.
        /// </summary>
        public static string UsedPdfReader()
        {
            return TAdobeReaderVersion.UsedPdfReader();
        }

        public static string GetAdobeReaderVersion()
        {
            return TAdobeReaderVersion.GetAdobeReaderVersion();
        }

        public static bool PdfReaderIsInstalled()
        {
            return TAdobeReaderVersion.PdfReaderIsInstalled();
        }

        public static bool AdobeReaderIsUsedPdfReader()
        {
            return TAdobeReaderVersion.AdobeReaderIsUsedPdfReader();
        }

        public static void _PritaVia_initialization() {}
    }
}
