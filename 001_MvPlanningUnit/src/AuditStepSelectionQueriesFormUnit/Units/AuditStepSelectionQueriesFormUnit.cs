/*
 * Forces the static initializers of the Delphi runtime and VCL units, then
 * AuditStepSelectionQueriesFrameUnit, BaseAppStorageUnit and HelpSystemUnit, to run in the listed
 * order the first time this class is touched, and then calls the empty InitializeUnit hook. The
 * runtime runs a class constructor at most once per application domain, so a RunClassConstructor
 * call on a type that is already initialized returns at once. That means only the first path that
 * reaches a unit decides when it starts.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AuditStepSelectionQueriesFrameUnit;
using BaseAppStorageUnit;
using HelpSystemUnit;

namespace AuditStepSelectionQueriesFormUnit.Units
{
    public sealed class AuditStepSelectionQueriesFormUnit
    {
        /// <summary>
        /// The class declares an explicit static constructor, so the runtime runs it before the
        /// first access to any static member. Even an outside call to InitializeUnit therefore runs
        /// this whole chain first.
        /// </summary>
        static AuditStepSelectionQueriesFormUnit()
        {
            // This type's own initializer is already in progress on this thread, so the runtime
            // returns here without running it a second time.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStepSelectionQueriesFormUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStepSelectionQueriesFrameUnit.Units.AuditStepSelectionQueriesFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            // Runs only after every unit above has been forced, so any code placed in the hook can
            // rely on all of them having started.
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        /// <summary>
        /// Holds one private static field of type TAuditStepSelectionQueriesForm. It starts as null
        /// and can be reached only inside this nested class.
        /// </summary>
        private static class UnitTypes
        {
            private static TAuditStepSelectionQueriesForm TAuditStepSelectionQueriesForm;
        }
    }
}
