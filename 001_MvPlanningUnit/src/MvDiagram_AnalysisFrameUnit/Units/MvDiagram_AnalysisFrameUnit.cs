/*
 * Initializes, in a fixed order, the form, view, reporting and export units that the diagram
 * analysis frame depends on, then calls the unit's empty InitializeUnit hook. It also exposes a
 * byte constant and a private holder that names the frame type. The list pulls in both the diagram
 * analysis unit and its engine unit, along with RTF export, report naming and the graph save
 * dialog. Because those units run their own lists, many calls further down find their type already
 * initialized and return without work. The static constructor itself runs on first use of the
 * class, and each RunClassConstructor call runs a type's initializer at most once.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;

namespace MvDiagram_AnalysisFrameUnit.Units  {
    //--------------------------------------------------------------------------
    public sealed class MvDiagram_AnalysisFrameUnit {
        //----------------------------------------------------------------------
        public const byte cPolynimialGrade = 7;
        //----------------------------------------------------------------------
        private class TypeReferences {
            /// <summary>
            /// The field is named exactly like the frame type it refers to, which C# allows because
            /// field and type names sit in separate scopes.
            /// </summary>
            private TMvDiagram_AnalysisFrame TMvDiagram_AnalysisFrame;
        }
        //----------------------------------------------------------------------
        static MvDiagram_AnalysisFrameUnit() {
            // This requests this class's own initializer while it is running; the runtime returns
            // immediately instead of re-entering it.
            RuntimeHelpers.RunClassConstructor(typeof(MvDiagram_AnalysisFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // Windows, Messages, Variants, Graphics and Forms join the usual base units here. All
            // of these VCL units are initialized before any application unit in the list.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // MvDiagram_AnalysisUnit comes before Diagram_AnalysisUnit. The latter's static
            // constructor initializes the engine unit, so by the engine's own line further down
            // that call returns without work.
            RuntimeHelpers.RunClassConstructor(typeof(MvDiagram_AnalysisUnit.Units.MvDiagram_AnalysisUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Diagram_AnalysisUnit.Units.Diagram_AnalysisUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FormCheckListFrameUnit.Units.FormCheckListFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExportAsRtfUnit.Units.ExportAsRtfUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AMUtilitiesUnit.Units.AMUtilitiesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            // SaveGraph_NameDlg is already initialized by this point, because the engine unit
            // reached through Diagram_AnalysisUnit lists it. This call therefore returns without
            // doing anything.
            RuntimeHelpers.RunClassConstructor(typeof(SaveGraph_NameDlg.Units.SaveGraph_NameDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportNameFormUnit.Units.ReportNameFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Diagram_AnalysisEngineUnit.Units.Diagram_AnalysisEngineUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            // GraphDataCarrierBaseUnit is the last unit here and appears in no other list in this
            // group, so among these units this is where its static setup is first triggered.
            RuntimeHelpers.RunClassConstructor(typeof(GraphDataCarrierBaseUnit.Units.GraphDataCarrierBaseUnit).TypeHandle);
            // This empty hook runs once the whole list is done; the constructor's effect lies in
            // the ordered calls above.
            InitializeUnit();
        }
        //----------------------------------------------------------------------
        public static void InitializeUnit() {
        }
    }
}
