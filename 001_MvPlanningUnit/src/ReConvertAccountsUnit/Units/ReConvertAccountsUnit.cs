/*
 * Forces the account conversion, chart of accounts, account list and account manager interface
 * units to initialize in the listed order, along with the storage, audit and message units. It
 * then calls InitializeUnit, all before TReConvertAccounts is used. The explicit static
 * constructor runs before any static member is first accessed, so callers need no separate setup
 * step.
 */
namespace ReConvertAccountsUnit.Units {
    using System.Runtime.CompilerServices;
    public sealed class ReConvertAccountsUnit {
        static ReConvertAccountsUnit() {
            RuntimeHelpers.RunClassConstructor(typeof(ReConvertAccountsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // ConvertAccountManagerUnit comes right after the system unit, so its initializer, and
            // those it requests, run before the VCL control and account units below.
            RuntimeHelpers.RunClassConstructor(typeof(ConvertAccountManagerUnit.Units.ConvertAccountManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SiChartOfAccount.Units.SiChartOfAccount).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ConvertAccountListUnit.Units.ConvertAccountListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            InitializeUnit();
        }
        
        public static void InitializeUnit() {
        }
        
        private static class UnitTypes {
            
            /// <summary>
            /// This field is private to the nested class and never assigned here, so it stays null.
            /// </summary>
            private static TReConvertAccounts TReConvertAccounts;
        }
    }
}
