/*
 * Declares public constants: fixed key texts, group and identifier names, a byte default and
 * numeric font codes. It initializes its dependencies in the listed order before its empty
 * Initialization. CString is an alias for System.String, so every text constant is an ordinary
 * string.
 */
using System;
using System.Runtime.CompilerServices;
using CString = System.String;

namespace PrinterSettingsUnit
{
    namespace Units
    {
        public sealed class PrinterSettingsUnit
        {
            /// <summary>
            /// Like every constant here, this one is const, so other assemblies copy the value in
            /// at compile time and see an edit only after they are rebuilt. Names and texts don't
            /// always match: csProfileSwitchDuplexA3 holds "DuplexFix" and csProfileFieldLayerFont
            /// holds "RSVFont", so go by the value, not the name.
            /// </summary>
            public const CString csProfileDeviceModeData = "DeviceModeData";

            public const CString csProfileUseWinDefaultPrinter = "UseWinDefault";

            public const CString csProfileAppName = "PrinterPrefs";

            public const CString csProfileDriver = "Driver";

            public const CString csProfileDevice = "Device";

            public const CString csProfilePort = "Port";

            public const CString csProfileDuplex = "Duplex";

            public const CString csProfileOrientation = "Orientation";

            public const CString csProfileTray = "Tray";

            public const CString csProfileA3 = "A3";

            public const CString csProfileFolderPages = "FolderPrint";

            public const CString csProfileFieldLayerFont = "RSVFont";

            public const CString csProfileSwitchDuplexA3 = "DuplexFix";

            public const CString csProfilePrintFrames = "PrintFrames";

            public const CString csProfileValidationOff = "ValidationOff";

            public const CString csProfileCollateReports = "CollateReports";

            public const CString csProfileNoDuplexForOnePage = "NoDuplexForOnePage";

            /// <summary>
            /// The left and top entries come in two families with parallel texts: "OddXLaser",
            /// "EvenXLaser" and "YLaser", then "OddXRSV", "EvenXRSV" and "YRSV".
            /// </summary>
            public const CString csProfileLayerOddLeft = "OddXLaser";

            public const CString csProfileLayerEvenLeft = "EvenXLaser";

            public const CString csProfileLayerTop = "YLaser";

            public const CString csProfileFieldLayerOddLeft = "OddXRSV";

            public const CString csProfileFieldLayerEvenLeft = "EvenXRSV";

            public const CString csProfileFieldLayerTop = "YRSV";

            public const CString csProfileDraftPrintoutLeft = "DraftLeft";

            /// <summary>
            /// Group and identifier names start here; unlike the key texts above, their identifiers
            /// carry no csProfile prefix.
            /// </summary>
            public const CString csPageOffsetGroup = "PageOffset";

            public const CString csGeneralOffsetGroup = "GeneralOffset";

            public const CString csLayerOddId = "LayerOdd";

            public const CString csLayerEvenId = "LayerEven";

            public const CString csFieldLayerOddId = "FieldLayerOdd";

            public const CString csFieldLayerEvenId = "FieldLayerEven";

            public const CString csDraftPrintoutId = "DraftPrintout";

            /// <summary>
            /// Typed byte, so this default must stay within 0 to 255; 100 fits.
            /// </summary>
            public const byte ciDraftPrintoutLeftDefault = 100;

            /// <summary>
            /// ciDefaultFont is a byte while the other font codes are ushort. A byte widens
            /// implicitly, so comparing it with them or storing it in a ushort needs no cast.
            /// </summary>
            public const byte ciDefaultFont = 0;

            /// <summary>
            /// All codes from here on are ushort and lie between 2000 and 2121. That is above the
            /// byte range, so they can't share ciDefaultFont's type.
            /// </summary>
            public const ushort ciCourier10NFont = 2100;

            public const ushort ciCourier10BFont = 2101;

            public const ushort ciCourier12NFont = 2120;

            public const ushort ciCourier12BFont = 2121;

            public const ushort ciRalrenorFont = 2000;

            public const ushort ciProportionalFont = 2020;

            public static void Initialization ()
            {
            }
            static PrinterSettingsUnit ()
            {
                // The runtime won't re-enter a static constructor already running on this thread,
                // so this call on the type itself returns at once.
                RuntimeHelpers.RunClassConstructor(typeof(global::PrinterSettingsUnit.Units.PrinterSettingsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PrinterDeviceUnit.Units.PrinterDeviceUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
                // ReportGeneratorManagerUnit's list names this unit too. If that unit starts
                // first, this call returns early and this Initialization runs before the
                // manager's.
                RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(OffsetListUnit.Units.OffsetListUnit).TypeHandle);
                global::PrinterSettingsUnit.Units.PrinterSettingsUnit.Initialization();
            }
            protected PrinterSettingsUnit ()
            {
            }
        }
    }
}
