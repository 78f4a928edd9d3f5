/*
 * On first use of this class, runs the static initializers of 26 other unit types in a fixed
 * order, then calls an empty InitializeUnit hook. The list matches the engagement-letter unit
 * except that AuditBasicUnit is absent. The class holds no instance data, and its only stored
 * value is a private static field typed as the frame class.
 */
using System.Windows.Forms;
using System.Drawing;
using Borland.Delphi.Classes;

namespace MvPlanning_EventsAndObservationsPlanning2ViewUnit.Units
{
    /// <summary>
    /// Exposes only static members, so using it means touching the type, and that triggers its
    /// static constructor.
    /// </summary>
    public sealed class MvPlanning_EventsAndObservationsPlanning2ViewUnit
    {
        /// <summary>
        /// Runs once per application domain, before the first static member is used. A failing
        /// dependency initializer surfaces as a TypeInitializationException, and this class cannot
        /// be used afterwards.
        /// </summary>
        static MvPlanning_EventsAndObservationsPlanning2ViewUnit()
        {
            // The type's own initializer is already in progress on this thread, so this call
            // returns without doing anything.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanning_EventsAndObservationsPlanning2ViewUnit).TypeHandle);
            // From here each call blocks until that type's static constructor has completed, or
            // returns at once if it already ran. The order of these lines is therefore the order
            // in which uninitialized dependencies get set up.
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
            // The application's own units follow the library units. Initializing them may pull in
            // further types before each call returns.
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
            // Placed after the dependency list so that anything added to InitializeUnit sees every
            // listed unit already initialized.
            InitializeUnit();
        }
        /// <summary>
        /// An empty hook. An outside call is still useful because it triggers the static
        /// constructor, and with it the dependency chain, if that has not run.
        /// </summary>
        public static void InitializeUnit()
        {
        }
        /// <summary>
        /// Private and nested, so it can only be used from inside this class. It holds one static
        /// field typed as the frame class.
        /// </summary>
        private static class FrameReference
        {
            /// <summary>
            /// No code here writes it, so it stays null.
            /// </summary>
            private static TMvPlanning_EventsAndObservationsPlanning2Frame TMvPlanning_EventsAndObservationsPlanning2Frame;
        }
    }
}
