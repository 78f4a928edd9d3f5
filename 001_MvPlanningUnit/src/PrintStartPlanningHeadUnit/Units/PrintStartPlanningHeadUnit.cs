/*
 * Runs the static constructors of a fixed list of unit classes, from the Delphi runtime and VCL
 * units through the application's own units, the first time the PrintStartPlanningHeadUnit class
 * is touched. The static constructor does all the work: it triggers each listed type's type
 * initializer in the order written, then calls Initialize, which has an empty body.
 */
namespace PrintStartPlanningHeadUnit.Units
{
    #region uses block
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using System.Windows.Forms;
    #endregion

    public sealed class PrintStartPlanningHeadUnit
    {
        /// <summary>
        /// The runtime runs this constructor once, on first access to the class. Each
        /// RunClassConstructor call makes sure that type's static constructor has completed and
        /// does not run it a second time. The listed units are therefore initialized in the order
        /// written, and any unit already initialized elsewhere is passed over.
        /// </summary>
        static PrintStartPlanningHeadUnit()
        {
            // Initialize uses
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintStartPlanningHeadUnit).TypeHandle);
            // Order matters: a unit whose static setup reads another unit's state must stay below
            // that unit in this list, or it will see that unit before it has been initialized.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditPrint.Units.AuditPrint).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelvoLia.Units.SelvoLia).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PostConnectionUnit.Units.PostConnectionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvStartPlanningHeadUnit.Units.MvStartPlanningHeadUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FrameTypesUnit.Units.FrameTypesUnit).TypeHandle);
            // Initialize runs last, after every listed unit is ready, so any setup code added to
            // it can rely on all of them.
            Initialize();
        }

        /// <summary>
        /// The body is empty, but calling this from outside still forces the static constructor
        /// above to run first, because any access to a static member does that.
        /// </summary>
        public static void Initialize()
        {
        }
        private static class ClassReferences
        {
            private static TPrintStartPlanningHead TPrintStartPlanningHead;
        }
    }
}
