/*
 * Forces the static initializers of the library units and of the address-frame, register-field,
 * help, IxreVo and JalreRix units to run in the listed order before EditAccountIdsAddressDlgUnit's
 * static members are first used. It then calls the empty Initialization hook.
 * EditAccountIdsDlgUnit's initializer requests this unit, so when that unit is reached first, this
 * whole sequence runs inside its constructor.
 */
namespace EditAccountIdsAddressDlgUnit.Units
{
    public sealed class EditAccountIdsAddressDlgUnit
    {
        static  EditAccountIdsAddressDlgUnit()
        {
            // The runtime finds this type's initializer already in progress on the current thread
            // and returns without rerunning it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EditAccountIdsAddressDlgUnit).TypeHandle);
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
            // ExtCtrls is the last library unit requested. The lines that follow initialize the
            // application units, so they can rely on all the library units above.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AddressFrameInterfaceUnit.Units.AddressFrameInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AppRegisterFieldUnit.Units.AppRegisterFieldUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            // JalreRix is the final dependency and the only one of the shown units that requests
            // it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JalreRix.Units.JalreRix).TypeHandle);
            // Runs once every request above has returned.
            Initialization();
        }

        /// <summary>
        /// Public and empty. An external first call runs it twice: once through the static
        /// constructor that the call triggers, then for the call itself.
        /// </summary>
        public static void Initialization()
        {
        }

        private static class UnitTypes
        {
            private static TEditAccountIdsAddressForm TEditAccountIdsAddressForm;
        }
    }
}
