/*
 * On first use of this class, forces 39 other unit types through static initialization in a fixed
 * order, then calls an empty InitializeUnit hook. It also publishes a byte constant, MaxGridRows,
 * which other code can read without triggering any of this initialization. Its list is the longest
 * of the planning views and adds grid, checklist, endless-control, description and risk-frame
 * units. No instance state exists. The only stored value is a private static field typed as the
 * frame class.
 */
using System.Windows.Forms;
using System.Drawing;
using Borland.Delphi.Classes;

namespace MvPlanning_SummaryViewUnit.Units
{
    /// <summary>
    /// Apart from the constant, all members are static and run through the static constructor, so
    /// the class is used only at type level.
    /// </summary>
    public sealed class MvPlanning_SummaryViewUnit
    {
        /// <summary>
        /// The value is 3. Because it is a const, code that reads it compiles the 3 in directly, so
        /// changing it requires rebuilding every caller, including callers in other assemblies.
        /// Reading it also never triggers the static constructor. A byte cannot exceed 255.
        /// </summary>
        public const byte MaxGridRows = 3;
        /// <summary>
        /// Runs once per application domain, before the first use of a static method or field;
        /// reading the constant does not count as such a use. Any dependency initializer that
        /// throws surfaces as a TypeInitializationException, and later uses of this class fail with
        /// the same error.
        /// </summary>
        static MvPlanning_SummaryViewUnit()
        {
            // This type's initializer is already in progress on this thread, so the runtime
            // returns immediately and nothing runs twice.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanning_SummaryViewUnit).TypeHandle);
            // Each call blocks until that type's static constructor has finished, or returns at
            // once if it already ran. The listing order therefore sets the order in which
            // uninitialized dependencies are prepared.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // The application units start here. Each may initialize its own dependencies inside
            // its call, so the real initialization order can run ahead of this list.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            // The checklist frame, ComCtrls, Grids, ReTypes and the endless-control unit come
            // before the shared memo and color units in this list.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FormCheckListFrameUnit.Units.FormCheckListFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvMemoEditFormUnit.Units.MvMemoEditFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvRichEditFormUnit.Units.MvRichEditFormUnit).TypeHandle);
            // The company-description, routine-description and risk-frame units appear only in
            // this list among the planning views.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ScaleUtilsUnit.Units.ScaleUtilsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            // CountrySpecificBaseUnit is initialized last, after the scale utilities and company
            // data units.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
            // Runs only after all 39 dependencies are initialized, so code added to InitializeUnit
            // can rely on each of them.
            InitializeUnit();
        }
        /// <summary>
        /// Empty. An outside call is still how a caller can force this unit's static constructor,
        /// and the whole dependency list, to run.
        /// </summary>
        public static void InitializeUnit()
        {
        }
        /// <summary>
        /// A private nested holder that only this class can reach. It contains one static field
        /// typed as the frame class.
        /// </summary>
        private static class FrameReference
        {
            /// <summary>
            /// Nothing in this class sets it, so it holds null.
            /// </summary>
            private static TMvPlanning_SummaryFrame TMvPlanning_SummaryFrame;
        }
    }
}
