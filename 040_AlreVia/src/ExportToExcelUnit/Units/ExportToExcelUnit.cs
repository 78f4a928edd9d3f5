/*
 * Initializes the Excel export unit the first time its class is touched. The static constructor
 * runs the class constructors of the listed dependency units in a fixed order.
 * RuntimeHelpers.RunClassConstructor runs a type's static constructor at most once per application
 * domain, so another unit listing the same dependency does not initialize it twice. The nested
 * TypeReferences class names the unit's public types as field types.
 */
namespace ExportToExcelUnit.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using ReportTypesUnit;
    using ReportGeneratorExportUnit;

    /// <summary>
    /// A sealed class that has only a static constructor and a nested class. Its purpose is the
    /// initialization step, not instances.
    /// </summary>
    public sealed class ExportToExcelUnit
    {
        /// <summary>
        /// A static constructor runs before the first access to the type, so this ordering is fixed
        /// no matter which caller reaches the unit first.
        /// </summary>
        static ExportToExcelUnit() // autoinitialization section
        {
            #region Static Constructor

            // This call is made from inside this type's own static constructor. The runtime sees
            // the initializer already running on this thread and returns at once instead of
            // recursing.
            RuntimeHelpers.RunClassConstructor(typeof(ExportToExcelUnit).TypeHandle);

            // needs
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // Dependencies are initialized in the order listed. A unit whose initializer has
            // already run elsewhere is skipped, so the order here only matters for units that have
            // not been touched yet.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            // The report types and report generator export units are initialized before SysUtils
            // and the later VCL units. This follows the list order, not any alphabetical sort.
            RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorExportUnit.Units.ReportGeneratorExportUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            // ReportCommonUnit is initialized here even though this file has no using directive
            // for it. The fully qualified typeof makes the reference.
            RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WaitFormUnit.Units.WaitFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // The COM support units (Variants, ComObj and then ActiveX) come near the end. Any
            // COM-dependent static state they set up is therefore ready before
            // SortedObjectListUnit starts.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelphiUnityUnit.Units.DelphiUnityUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActiveX).TypeHandle);
            // This is the last dependency initialized. After it returns, the constructor ends,
            // because this unit has no initialization section of its own.
            RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);

            #endregion // Static Constructor
        }
        #region Nested Types
        /// <summary>
        /// Each private static field has one of the unit's public types, so the class names the
        /// enum, TExportExcel and the export interface in one place.
        /// </summary>
        static class TypeReferences
        {
            /// <summary>
            /// Nothing in this class assigns the field, so it keeps the default value 0, which is
            /// eeExcelDoesNotExist.
            /// </summary>
            private static TExcelExists TExcelExists;
            private static TExportExcel TExportExcel;
            /// <summary>
            /// The field is interface-typed and unassigned, so it stays null.
            /// </summary>
            private static IOfficeExport IOfficeExport;
        }
        #endregion // Nested Types
    }
}
