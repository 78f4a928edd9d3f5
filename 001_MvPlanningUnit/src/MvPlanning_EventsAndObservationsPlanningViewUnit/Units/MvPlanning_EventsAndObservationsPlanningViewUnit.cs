/*
 * On first use of this class, brings 34 other unit types through static initialization in a fixed
 * order, then calls an empty InitializeUnit hook. Besides the units common to the other planning
 * views, its list adds ComCtrls, MvSummaryReviewUnit, AuditConstUnit, ReTypes, MvRichEditFormUnit,
 * AuditAppUnit and ScaleUtilsUnit. There is no instance state. The only stored value is a private
 * static field typed as the frame class, and it is never written.
 */
using System.Windows.Forms;
using System.Drawing;
using Borland.Delphi.Classes;

namespace MvPlanning_EventsAndObservationsPlanningViewUnit.Units
{
    /// <summary>
    /// Has no instance members. Any use goes through static members and so triggers the static
    /// constructor first.
    /// </summary>
    public sealed class MvPlanning_EventsAndObservationsPlanningViewUnit
    {
        /// <summary>
        /// The runtime executes this once per application domain. If any dependency initializer
        /// throws, the exception comes out wrapped in a TypeInitializationException, and all later
        /// uses of this class fail the same way.
        /// </summary>
        static MvPlanning_EventsAndObservationsPlanningViewUnit()
        {
            // Requests initialization of this very type while its initializer is running on the
            // current thread, so the runtime returns immediately.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanning_EventsAndObservationsPlanningViewUnit).TypeHandle);
            // Each call waits for that type's static constructor to complete, unless it already
            // ran. Listing order therefore decides initialization order among dependencies that
            // have not yet been set up.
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
            // The application units begin here. Each may initialize its own dependencies during
            // its call, so the order in which types actually initialize can differ from the order
            // of these lines.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            // ComCtrls appears after the application units. If an earlier application unit already
            // initialized it, this call simply returns.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvSummaryReviewUnit.Units.MvSummaryReviewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvMemoEditFormUnit.Units.MvMemoEditFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            // ReTypes and the rich-edit form unit are listed here, so they are ready before
            // InitializeUnit runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvRichEditFormUnit.Units.MvRichEditFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ScaleUtilsUnit.Units.ScaleUtilsUnit).TypeHandle);
            // CountrySpecificBaseUnit is the last dependency initialized in this list.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
            // Called only after all 34 dependencies are initialized, so anything placed in
            // InitializeUnit can use them.
            InitializeUnit();
        }
        /// <summary>
        /// Does nothing by itself. Calling it from elsewhere is a way to force the static
        /// constructor, and therefore the whole dependency chain, to run.
        /// </summary>
        public static void InitializeUnit()
        {
        }
        /// <summary>
        /// A private nested holder, unreachable from outside this class. It contains one static
        /// field typed as the frame class.
        /// </summary>
        private static class FrameReference
        {
            /// <summary>
            /// Nothing in this class assigns it, so it remains null.
            /// </summary>
            private static TMvPlanning_EventsAndObservationsPlanningFrame TMvPlanning_EventsAndObservationsPlanningFrame;
        }
    }
}
