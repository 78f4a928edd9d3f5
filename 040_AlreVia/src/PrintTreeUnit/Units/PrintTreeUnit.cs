/*
 * Initializes the print tree unit. Its static constructor runs, in order, the class constructors
 * of the container, XML, variant, PDF export settings, PDF generator, classes, dialogs, zip file,
 * SysUtils, report generator manager and printout generator units. The nested TypeReferences class
 * names the unit's public types: an action type, the group manager and group list, the print node
 * and tree root, a callback type, and three group manager types named for standard, report
 * generator and external document printing.
 */
namespace PrintTreeUnit.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using ReportTypesUnit;
    using PdfExportSettingsUnit;
    using PdfGeneratorUnit;
    using ReportGeneratorManagerUnit;
    using PrintoutGeneratorUnit;

    /// <summary>
    /// The class is sealed and has no instance members. The static constructor is what callers
    /// trigger by touching it.
    /// </summary>
    public sealed class PrintTreeUnit
    {
        /// <summary>
        /// The logo settings and print tree frame units both run this constructor as one of their
        /// dependencies. It still executes only once per application domain.
        /// </summary>
        static PrintTreeUnit() // autoinitialization section
        {
            #region Static Constructor

            // The runtime sees this type's initializer already running on the current thread, so
            // this returns without recursing.
            RuntimeHelpers.RunClassConstructor(typeof(PrintTreeUnit).TypeHandle);

            // needs
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            // The XML interface unit is initialized before the XML document unit, and both come
            // before the PDF units.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // The PDF export settings unit is initialized before the PDF generator.
            RuntimeHelpers.RunClassConstructor(typeof(PdfExportSettingsUnit.Units.PdfExportSettingsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PdfGeneratorUnit.Units.PdfGeneratorUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            // The zip file unit is initialized between Dialogs and SysUtils.
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
            // The printout generator is the last dependency initialized, right after the report
            // generator manager.
            RuntimeHelpers.RunClassConstructor(typeof(PrintoutGeneratorUnit.Units.PrintoutGeneratorUnit).TypeHandle);

            #endregion // Static Constructor
        }
        #region Nested Types
        /// <summary>
        /// Each private static field has one of the unit's public types. None is assigned in this
        /// class, so each holds its default value.
        /// </summary>
        static class TypeReferences
        {
            /// <summary>
            /// If this type is an enum, the field holds its zero value; otherwise it is null.
            /// </summary>
            private static TPrintGroupManagerAction TPrintGroupManagerAction;
            private static TPrintTreeGroupManager TPrintTreeGroupManager;
            private static TPrintNode TPrintNode;
            /// <summary>
            /// A callback type is listed alongside the classes, because any type, delegates
            /// included, can be a field type.
            /// </summary>
            private static TUpdateVisualCallBack TUpdateVisualCallBack;
            private static TPrintTreeGroupList TPrintTreeGroupList;
            private static TPrintTreeRoot TPrintTreeRoot;
            /// <summary>
            /// The three group manager fields that follow are named after standard, report
            /// generator and external document printing.
            /// </summary>
            private static TStandardPrintTreeGroupManager TStandardPrintTreeGroupManager;
            private static TReportGeneratorPrintTreeGroupManager TReportGeneratorPrintTreeGroupManager;
            private static TExternalDocPrintTreeGroupManager TExternalDocPrintTreeGroupManager;
        }
        #endregion // Nested Types
    }
}
