/*
 * Before this class is first used, the runtime library units, the VCL window, form and dialog
 * units, RenmeNo, DataModelTypes and MvEmptyDocUnit all have their static initializers run in the
 * order given. Then an empty InitializeUnit hook is called. A unit already initialized by other
 * code is skipped at once, so the order below applies only to units reached first through this
 * class.
 */
using Borland.Delphi;
using Borland.Vcl;
using MvEmptyDocUnit;
using RenmeNo;
using DataModelTypes;

namespace EmptyViewUnit.Units
{
    public sealed class EmptyViewUnit
    {
        static EmptyViewUnit()
        {
            // A no-op: this type's initializer is the one currently running on this thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EmptyViewUnit).TypeHandle);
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
            // Eleven runtime and VCL units are forced before RenmeNo. None of the project units
            // here starts until Dialogs has been initialized.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RenmeNo.Units.RenmeNo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            // The empty document unit loads after RenmeNo here. Its own constructor loads
            // CYVEVIAModelUnit and DataModelTypes, and DataModelTypes is already done by this point.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvEmptyDocUnit.Units.MvEmptyDocUnit).TypeHandle);
            // Called only after MvEmptyDocUnit's chain has returned.
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        private static class UnitTypes
        {
            /// <summary>
            /// One private static field of type TEmptyFrame. It starts as null and is reachable
            /// only inside this nested class.
            /// </summary>
            private static TEmptyFrame TEmptyFrame;
        }
    }
}
