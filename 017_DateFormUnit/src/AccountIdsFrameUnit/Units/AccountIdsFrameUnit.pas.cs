/*
 * Forces the static initializers of the library units and of several account and query units to
 * run, in the listed order, before any static member of AccountIdsFrameUnit is first used. The
 * static constructor does all of this and ends by calling the empty Initialization hook. A
 * dependency whose initializer has already finished is not run again, so this order decides the
 * sequence only for units first reached from here.
 */
namespace AccountIdsFrameUnit.Units
{
    public sealed class AccountIdsFrameUnit
    {
        static  AccountIdsFrameUnit()
        {
            // Names this same type, whose initializer is already running on the current thread, so
            // the runtime returns from this call at once without a second run.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountIdsFrameUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit).TypeHandle);
            // EditAccountIdsDlgUnit's own initializer requests this unit again. When startup
            // reaches it from here, that nested request returns at once while this constructor is
            // only part way through, so neither unit may count on the other being fully set up
            // during startup.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EditAccountIdsDlgUnit.Units.EditAccountIdsDlgUnit).TypeHandle);
            // TaSelectAccountsFormUnit's full dependency list runs inside this constructor if it
            // has not been initialized before.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaSelectAccountsFormUnit.Units.TaSelectAccountsFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            // Called only after every request above has returned.
            Initialization();
        }

        /// <summary>
        /// Because the hook is public, an outside call first triggers the static constructor, which
        /// already calls it once, so that outside call becomes a second run. Any code added here
        /// has to tolerate running twice.
        /// </summary>
        public static void Initialization()
        {
        }

        private static class UnitTypes
        {
            private static TAccountIdsFrame TAccountIdsFrame;
        }
    }
}
