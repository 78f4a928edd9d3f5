/*
 * Makes sure every unit this one depends on has its static state set up, in a fixed order, before
 * its own InitializeUnit hook runs. It also publishes a set of lowercase, hyphenated string keys
 * and a private holder that names the unit's types. Nothing runs until the runtime first needs the
 * class. That first use triggers the static constructor, which works through the list of
 * RunClassConstructor calls one by one. Each call runs the named type's static constructor at most
 * once per application domain, so a unit that is already initialized is passed over and the call
 * costs nothing.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;

namespace Diagram_AnalysisEngineUnit.Units  {
    //--------------------------------------------------------------------------
    public sealed class Diagram_AnalysisEngineUnit {
        //----------------------------------------------------------------------
        public const String CDiagramData = "diagram-data";
        /// <summary>
        /// Each key is a const, so its text is copied at build time into every assembly that
        /// references it. Changing a value means rebuilding those assemblies too, or they keep the
        /// old text.
        /// </summary>
        public const String CDiagramContainer = "diagram-container";
        public const String CDiagramDataCreateDate = "diagram-data-create-date";
        public const String CGraphName = "graph-name";
        public const String CYAxCaption = "yax-caption";
        public const String CTrendType = "trend-type";
        public const String CDiagram = "diagram";
        public const String CCoordinateList = "coordinate-list";
        /// <summary>
        /// The coordinate keys follow the coordinate-list key and share its naming pattern: the
        /// identifier without its leading C, in lowercase, with hyphens between words, as
        /// CCoordinateDate becomes coordinate-date.
        /// </summary>
        public const String CCoordinate = "coordinate";
        public const String CCoordinateValue = "coordinate-value";
        public const String CCoordinateDate = "coordinate-date";
        public const String CResultError = "result-error";
        //----------------------------------------------------------------------
        private class TypeReferences {
            /// <summary>
            /// There is one private field for each type that belongs to this unit. Each field has
            /// the same name as its type, which C# allows because field names and type names live
            /// in different scopes.
            /// </summary>
            private TTrend TTrend;
            private TDiagramData TDiagramData;
            private TGraphSetting TGraphSetting;
            private TDiagramAnalysEngine TDiagramAnalysEngine;
        }
        //----------------------------------------------------------------------
        static Diagram_AnalysisEngineUnit() {
            // This asks for this class's own static constructor while that constructor is already
            // running. The runtime does not restart an initializer that is in progress on the same
            // thread, so the call returns at once and the list goes on.
            RuntimeHelpers.RunClassConstructor(typeof(Diagram_AnalysisEngineUnit).TypeHandle);
            // The Delphi runtime and VCL units come first, so the application units listed after
            // them start with that base already initialized.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            // Application units follow. Order matters wherever one unit's static setup reads
            // another's state, so moving a line can change which state exists first.
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NjFormActionUnit.Units.NjFormActionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountUnit.Units.AccountUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WorkPageRowAttributeUnit.Units.WorkPageRowAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowAttributeUnit.Units.SplitAccountRowAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeUnit.Units.SplitRowAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ProcessRowAttributeUnit.Units.ProcessRowAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvAccountReferenceModelUnit.Units.MvAccountReferenceModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
            // SaveGraph_NameDlg's own list names only Delphi and VCL units, so bringing it up here
            // does not lead back into this class.
            RuntimeHelpers.RunClassConstructor(typeof(SaveGraph_NameDlg.Units.SaveGraph_NameDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountsDbUnit.Units.AccountsDbUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AMTaDbQueryUnit.Units.AMTaDbQueryUnit).TypeHandle);
            // CYVEVIADateUnit comes last, after the database query units that precede it.
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            // This is reached only after every call above has returned. The hook's body is empty,
            // so the whole effect of the constructor is the ordered initialization above.
            InitializeUnit();
        }
        //----------------------------------------------------------------------
        public static void InitializeUnit() {
        }
    }
}
