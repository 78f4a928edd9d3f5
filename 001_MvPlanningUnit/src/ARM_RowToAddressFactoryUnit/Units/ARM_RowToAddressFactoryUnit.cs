/*
 * Static initialization for the row-to-address factory unit. On first use, its constructor forces
 * the type initializers of the runtime, VCL and application units it depends on. It then passes
 * its Finalization method to the System unit as a _FinalizeHandler and clears the shared Factory
 * field. Finalization unregisters the account-ID address factory, identified by its factory ID,
 * from the instance returned by the address manager's GetInstance. Factory is internal and static,
 * so it is shared state that other code in the same assembly can set after this constructor has
 * nulled it.
 */
namespace ARM_RowToAddressFactoryUnit.Units
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using JalreRix.Units;
    using IxreVo.Units;
    using AccountVisualRows.Units;
    using NorvaTor.Units;
    using ARM_RowToAccountAddressUnit.Units;
    using ARM_RowToAddressFrameUnit.Units;
    using AppRegisterFieldUnit.Units;
    using AuditStrings.Units;

    public sealed class ARM_RowToAddressFactoryUnit
    {
        static ARM_RowToAddressFactoryUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ARM_RowToAddressFactoryUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::JalreRix.Units.JalreRix).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::IxreVo.Units.IxreVo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::AccountVisualRows.Units.AccountVisualRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NorvaTor.Units.NorvaTor).TypeHandle);
            // Cycle back into the account-address unit, which requests this unit too: whichever of
            // the two starts first, the other's request for it returns at once because its
            // initializer is already running on this thread.
            RuntimeHelpers.RunClassConstructor(typeof(global::ARM_RowToAccountAddressUnit.Units.ARM_RowToAccountAddressUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::ARM_RowToAddressFrameUnit.Units.ARM_RowToAddressFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::AppRegisterFieldUnit.Units.AppRegisterFieldUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::AuditStrings.Units.AuditStrings).TypeHandle);
            // Passes Finalization, wrapped in a _FinalizeHandler delegate, to the System unit's
            // method. This happens only after every dependency above has been requested, and
            // nothing in this class calls Finalization directly.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            ClearFactoryReference();
        }
        
        /// <summary>
        /// Gets the ID from the static FactoryId() of TARM_RowToAccountIdAddressFactory rather than
        /// from the Factory field, so the lookup does not depend on Factory being non-null.
        /// </summary>
        public static void Finalization()
        => global::NorvaTor.TCyveviaAddressManager.GetInstance().UnregisterAddressFactory(TARM_RowToAccountIdAddressFactory.FactoryId());
        
        public static void ClearFactoryReference()
        {
            // Resets the shared field. It runs at the end of the static constructor, after the
            // finalization handler has been handed over.
            Factory = null;
        }
        
        private static class FactoryReferences
        {
            private static TOnGetVisualRowManager TOnGetVisualRowManager;
            private static TARM_RowToAccountIdAddressFactory TARM_RowToAccountIdAddressFactory;
        }
        internal static TARM_RowToAccountIdAddressFactory Factory;
    }
}
