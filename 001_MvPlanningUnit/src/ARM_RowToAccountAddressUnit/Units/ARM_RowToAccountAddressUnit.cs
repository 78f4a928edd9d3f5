/*
 * Forces the static initializers of the runtime System unit, the XML units, and the helper and
 * factory units this unit depends on to run in a fixed order the first time this class is touched.
 * It then calls its own initialization method, whose body is empty.
 */
namespace ARM_RowToAccountAddressUnit.Units
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IxreVo.Units;
    using NorteRen.Units;
    using ARM_RowToAddressFactoryUnit.Units;

    public sealed class ARM_RowToAccountAddressUnit
    {
        static ARM_RowToAccountAddressUnit()
        {
            // Requests this class's own initializer while it is already running on this thread, so
            // the call returns at once and does not re-enter.
            RuntimeHelpers.RunClassConstructor(typeof(ARM_RowToAccountAddressUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::IxreVo.Units.IxreVo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NorteRen.Units.NorteRen).TypeHandle);
            // The factory unit's initializer requests this class in turn. Because this one is
            // already in progress, that inner request returns immediately, and the factory unit
            // runs before RunAccountAddressInitialization is reached.
            RuntimeHelpers.RunClassConstructor(typeof(global::ARM_RowToAddressFactoryUnit.Units.ARM_RowToAddressFactoryUnit).TypeHandle);
            // Runs last, after every unit listed above has been initialized or is already in
            // progress on this thread.
            RunAccountAddressInitialization();
        }
        
        public static void RunAccountAddressInitialization()
        {
        }
        
        private static class AccountIdAddressReferences
        {
            private static TARM_RowToAccountIdAddress TARM_RowToAccountIdAddress;
        }
    }
}
