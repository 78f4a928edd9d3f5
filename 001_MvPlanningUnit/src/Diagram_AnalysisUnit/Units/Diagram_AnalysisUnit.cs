/*
 * Brings up, in a set order, the static state of the units that diagram analysis depends on, then
 * calls its own InitializeUnit hook, which does nothing. The class has no constants; besides the
 * static constructor it holds only a private holder that names its two types. The static
 * constructor runs the first time the runtime needs the class. Each RunClassConstructor call
 * inside it initializes the named type at most once, so units that are already set up are passed
 * over. It also pulls in the analysis engine unit, whose own constructor sets up most of the same
 * dependencies.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;

namespace Diagram_AnalysisUnit.Units  {
    //--------------------------------------------------------------------------
    public sealed class Diagram_AnalysisUnit {
        //----------------------------------------------------------------------
        private class TypeReferences {
            /// <summary>
            /// Each field is named after one of the unit's two types and so keeps a typed reference
            /// to it inside this class. Reusing the type name as the field name is legal C#.
            /// </summary>
            private TRowType TRowType;
            private TDiagramAnalysis TDiagramAnalysis;
        }
        //----------------------------------------------------------------------
        static Diagram_AnalysisUnit() {
            // This requests this class's own initializer while it is running. The runtime returns
            // at once rather than restarting it.
            RuntimeHelpers.RunClassConstructor(typeof(Diagram_AnalysisUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NjFormActionUnit.Units.NjFormActionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            // The engine unit is initialized here, after ReTypes. Its static constructor runs its
            // own list, so storage, account, row attribute and other units named below are already
            // set up when their lines are reached, and those calls return without work.
            RuntimeHelpers.RunClassConstructor(typeof(Diagram_AnalysisEngineUnit.Units.Diagram_AnalysisEngineUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(SaveGraph_NameDlg.Units.SaveGraph_NameDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountsDbUnit.Units.AccountsDbUnit).TypeHandle);
            // ADODB appears in this list but not in the engine unit's list, so this line can be
            // the first to initialize it, unless something earlier already has.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AMTaDbQueryUnit.Units.AMTaDbQueryUnit).TypeHandle);
            // The audit storage and audit message dialog units close the list, so their static
            // setup runs after every other unit here has been initialized or started.
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditMessageDlg.Units.AuditMessageDlg).TypeHandle);
            // This empty hook is reached only after the whole list has run; the constructor's
            // effect lies entirely in the calls above.
            InitializeUnit();
        }
        //----------------------------------------------------------------------
        public static void InitializeUnit() {
        }
    }
}
