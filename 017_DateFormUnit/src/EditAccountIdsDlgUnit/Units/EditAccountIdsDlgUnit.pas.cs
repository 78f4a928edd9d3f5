/*
 * Forces the static initializers of the library units and of the account-expression,
 * query-manager, address-dialog, IxreVo and account-frame units to run in the listed order before
 * EditAccountIdsDlgUnit's static members are first used. It then calls the empty Initialization
 * hook. This unit and AccountIdsFrameUnit request each other. Whichever is reached first runs its
 * list, and the other's request back to it returns at once, so neither can rely on the other being
 * complete during startup.
 */
namespace EditAccountIdsDlgUnit.Units
{
    public sealed class EditAccountIdsDlgUnit
    {
        static  EditAccountIdsDlgUnit()
        {
            // A request for the initializer that is running right now on this thread, so the
            // runtime returns immediately.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EditAccountIdsDlgUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountIdExpressionUnit.Units.AccountIdExpressionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit).TypeHandle);
            // Unless it has run before, EditAccountIdsAddressDlgUnit's initializer, with its own
            // dependency list, runs to completion here, ahead of the remaining units.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EditAccountIdsAddressDlgUnit.Units.EditAccountIdsAddressDlgUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            // If startup began in AccountIdsFrameUnit, this returns at once because that
            // initializer is still in progress further up the call chain.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountIdsFrameUnit.Units.AccountIdsFrameUnit).TypeHandle);
            // Called after every dependency request above has returned.
            Initialization();
        }

        /// <summary>
        /// An outside call reaches this only after the static constructor triggered by that same
        /// call has already run it, so the body executes twice.
        /// </summary>
        public static void Initialization()
        {
        }

        private static class UnitTypes
        {
            private static TEditAccountIdsForm TEditAccountIdsForm;
        }
    }
}
