/*
 * Manages the static TReportGeneratorManager reference FManager: Initialization clears it to null,
 * and Finalization frees whatever it holds and leaves it null. The static constructor first
 * initializes its dependencies in the listed order. It then hands a _FinalizeHandler wrapping
 * Finalization to Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75, and only then calls
 * Initialization. Several listed units name this unit in their own lists, so when this unit is
 * touched first, their Initialization runs before FManager is cleared here.
 */
using System.Runtime.CompilerServices;

namespace ReportGeneratorManagerUnit
{
    namespace Units
    {
        public sealed class ReportGeneratorManagerUnit
        {
            /// <summary>
            /// FManager is copied to an object local because a ref argument must be a variable of
            /// exactly the parameter's type. FreeAndNil frees the instance and sets the local to
            /// null, so the as-cast yields null and FManager ends as null. If FManager was already
            /// null, the cast of null still gives null.
            /// </summary>
            public static void Finalization ()
            {
                object manager = TReportGeneratorManager.FManager;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref manager);
                TReportGeneratorManager.FManager = manager as TReportGeneratorManager;
            }
            public static void Initialization ()
            {
                // Runs last in the static constructor, so whatever FManager held when dependency
                // initialization ended is replaced by null.
                TReportGeneratorManager.FManager = null;
            }
            static ReportGeneratorManagerUnit ()
            {
                // The runtime won't re-enter a static constructor already running on this thread,
                // so this call on the type itself returns at once.
                RuntimeHelpers.RunClassConstructor(typeof(global::ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportPreviewPanelUnit.Units.ReportPreviewPanelUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PrinterDeviceUnit.Units.PrinterDeviceUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(OffsetListUnit.Units.OffsetListUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PrintoutGeneratorUnit.Units.PrintoutGeneratorUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PreviewGeneratorUnit.Units.PreviewGeneratorUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PrinterSettingsUnit.Units.PrinterSettingsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PrinterSettingsDialogUnit.Units.PrinterSettingsDialogUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
                // The delegate only wraps Finalization; this constructor doesn't call it. It is
                // created before Initialization, so it exists even before FManager is cleared.
                Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(global::ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit.Finalization));
                global::ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit.Initialization();
            }
            protected ReportGeneratorManagerUnit ()
            {
            }
        }
    }
}
