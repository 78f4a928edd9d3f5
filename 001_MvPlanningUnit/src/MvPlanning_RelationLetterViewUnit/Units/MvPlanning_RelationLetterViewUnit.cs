/*
 * On first use of this class, runs the static initializers of 26 other unit types in a fixed order
 * and then an empty InitializeUnit hook. Its list is the same as the second
 * events-and-observations view's list, with AuditBasicUnit absent. No instances or instance state
 * are involved, and the only stored value is a private static field typed as the frame class.
 */
using System.Windows.Forms;
using System.Drawing;
using Borland.Delphi.Classes;

namespace MvPlanning_RelationLetterViewUnit.Units
{
    /// <summary>
    /// Only static members exist, so touching the class at all triggers its static constructor.
    /// </summary>
    public sealed class MvPlanning_RelationLetterViewUnit
    {
        /// <summary>
        /// Runs at most once per application domain. A dependency whose initializer throws makes
        /// this one fail with a TypeInitializationException, and the class stays unusable after
        /// that.
        /// </summary>
        static MvPlanning_RelationLetterViewUnit()
        {
            // Its own initializer is already underway on this thread, so the runtime returns from
            // this call immediately.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanning_RelationLetterViewUnit).TypeHandle);
            // Each call completes that type's static initialization before moving on, or returns
            // right away if it is already done. The top-to-bottom order here is the initialization
            // order for any dependency not already set up.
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
            // The application-specific units follow. Each may trigger initialization of further
            // types before its call returns.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvMemoEditFormUnit.Units.MvMemoEditFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
            // Comes after the full dependency list, so InitializeUnit can assume every listed unit
            // is initialized.
            InitializeUnit();
        }
        /// <summary>
        /// An empty hook. Calling it from outside still forces the static constructor to run if it
        /// has not, along with its dependencies.
        /// </summary>
        public static void InitializeUnit()
        {
        }
        /// <summary>
        /// Private nested holder that is reachable only from within this class. It holds one static
        /// field typed as the frame class.
        /// </summary>
        private static class FrameReference
        {
            /// <summary>
            /// Left unassigned, so its value is the default null.
            /// </summary>
            private static TMvPlanning_RelationLetterFrame TMvPlanning_RelationLetterFrame;
        }
    }
}
