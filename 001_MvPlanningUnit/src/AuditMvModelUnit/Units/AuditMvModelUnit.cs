/*
 * Makes sure, on first use of AuditMvModelUnit, that the Delphi System runtime and eight
 * application types have run their static constructors, in the listed order, before the empty
 * InitializeUnit is called.
 */
using Borland.Delphi;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CYVEVIAModelUnit;

namespace AuditMvModelUnit.Units
{
    public sealed class AuditMvModelUnit
    {
        private static class UnitTypes
        {
             private static TAuditMvModel TAuditMvModel;
        }

        // Methods
        static AuditMvModelUnit() {
            // Asking for this type's own static constructor while already inside it returns at
            // once, so the call neither recurses nor repeats.
            RuntimeHelpers.RunClassConstructor(typeof(AuditMvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnitList.Units.AuditStorageUnitList).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
            // Reached only after every call above has returned.
            AuditMvModelUnit.InitializeUnit();
        }

        public static void InitializeUnit() {
        }

    }
}
