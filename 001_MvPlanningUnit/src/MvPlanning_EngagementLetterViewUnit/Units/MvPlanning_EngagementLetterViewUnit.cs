/*
 * Makes sure a fixed list of library and application unit types have finished their static
 * initialization, in a set order, the first time this class is used, and then runs an empty
 * per-unit hook. Control goes from the first use of the class into its static constructor. From
 * there it makes one RunClassConstructor call per listed type and ends in InitializeUnit. There is
 * no instance state, and the only stored value is a private static field typed as the frame class.
 */
using System.Windows.Forms;
using System.Drawing;
using Borland.Delphi.Classes;

namespace MvPlanning_EngagementLetterViewUnit.Units
{
    /// <summary>
    /// Has no instance members, so all of its work happens through static members.
    /// </summary>
    public sealed class MvPlanning_EngagementLetterViewUnit
    {
        /// <summary>
        /// The runtime runs this at most once per application domain, on first use of a static
        /// member such as InitializeUnit. If any listed type's initializer throws, a
        /// TypeInitializationException escapes here, and every later use of this class throws it
        /// again.
        /// </summary>
        static MvPlanning_EngagementLetterViewUnit()
        {
            // This names the type whose initializer is already running on this thread, so the
            // runtime returns at once without running the body a second time.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanning_EngagementLetterViewUnit).TypeHandle);
            // Types are initialized top to bottom: the runtime-library unit first, then the VCL
            // units, then the application's own units. A type that is already initialized returns
            // immediately, so each initializer body runs only once however many units list it.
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
            // The project units start here. Each one's static constructor may in turn pull in its
            // own dependencies before this call returns.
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
            // Runs only after all 27 listed types are initialized, so code added to InitializeUnit
            // can rely on them.
            InitializeUnit();
        }
        /// <summary>
        /// The body is empty. Calling it from outside still triggers the static constructor above
        /// if that has not yet run, which forces this unit's whole dependency list to initialize.
        /// </summary>
        public static void InitializeUnit()
        {
        }
        /// <summary>
        /// A private nested holder that cannot be reached from outside this class. It carries one
        /// static field typed as the frame class.
        /// </summary>
        private static class FrameReference
        {
            /// <summary>
            /// Nothing here assigns it, so it keeps the default null.
            /// </summary>
            private static TMvPlanning_EngagementLetterFrame TMvPlanning_EngagementLetterFrame;
        }
    }
}
