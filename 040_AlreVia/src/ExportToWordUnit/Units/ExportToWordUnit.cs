/*
 * Initializes the Word export unit. The static constructor first runs the class constructors of
 * the units it needs, with the RTF and Excel export units last. It then clears the two application
 * hooks kept in static fields of TExportWord. Because the clearing comes after every dependency
 * has been initialized, a handler assigned before this constructor finishes is lost. Handlers must
 * therefore be installed after the unit is first touched. TypeReferences names the enum, the hook
 * delegate and TExportWord.
 */
namespace ExportToWordUnit.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using ReportTypesUnit;
    using ReportGeneratorExportUnit;
    using ExportAsRtfUnit;

    /// <summary>
    /// The class is sealed and holds no instance members. Only its static constructor and nested
    /// class do work.
    /// </summary>
    public sealed class ExportToWordUnit
    {
        /// <summary>
        /// The runtime runs this static constructor before the first member access. The hook reset
        /// below therefore happens before any code in the unit can read the hooks.
        /// </summary>
        static ExportToWordUnit() // autoinitialization section
        {
            #region Static Constructor

            // Because this type's own initializer is already running on this thread, this call
            // returns immediately without recursing.
            RuntimeHelpers.RunClassConstructor(typeof(ExportToWordUnit).TypeHandle);

            // needs
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // The list matches the Excel unit's up to the registry unit. CyveviaSystemUtils is
            // then added before ReportCommonUnit.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorExportUnit.Units.ReportGeneratorExportUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            // CyveviaSystemUtils is initialized here, and no corresponding entry appears in the
            // Excel unit's list.
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WaitFormUnit.Units.WaitFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            // Here ActiveX comes before DelphiUnityUnit, which is the reverse of the Excel unit's
            // order. Either order holds as long as neither initializer reads the other's state.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActiveX).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelphiUnityUnit.Units.DelphiUnityUnit).TypeHandle);
            // The RTF export unit is initialized before the Excel export unit. Both run before the
            // hook fields are touched below.
            RuntimeHelpers.RunClassConstructor(typeof(ExportAsRtfUnit.Units.ExportAsRtfUnit).TypeHandle);
            // The Excel export unit's own static constructor runs its dependencies first. Most of
            // them are already initialized by the lines above, so the runtime skips them.
            RuntimeHelpers.RunClassConstructor(typeof(ExportToExcelUnit.Units.ExportToExcelUnit).TypeHandle);

            // initialization
            TExportWord.FOnAppHasSpecialExport = null;
            // Both hook fields end up null after initialization, whatever any dependency's
            // initializer did to them. Setting them is left to code that runs later.
            TExportWord.FOnAppSpecialWordExport = null;

            #endregion // Static Constructor
        }
        #region Nested Types
        /// <summary>
        /// This nested class names the unit's public types as private static field types and does
        /// nothing else.
        /// </summary>
        static class TypeReferences
        {
            /// <summary>
            /// The field is never assigned, so it holds 0, which is wvNone.
            /// </summary>
            private static TWordVersion TWordVersion;
            /// <summary>
            /// A delegate-typed field that is never assigned, so it is null.
            /// </summary>
            private static TAppSpecialWordExport TAppSpecialWordExport;
            private static TExportWord TExportWord;
        }
        #endregion // Nested Types
    }
}
