/*
 * Sets up the AccountUnit module and exposes a constant year limit. Its static constructor forces
 * the class constructors of the units it depends on to run in a fixed order, then calls an
 * Initialize hook. A private nested class declares fields typed with the account year, list and
 * manager types tied to this module.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CustomDataRows.Units;
using CustomRuntimeVisualRows.Units;
using CustomVisualRows.Units;
using RowUnit.Units;
using System;
using System.Runtime.CompilerServices;
namespace AccountUnit.Units
{
    public sealed class AccountUnit
    {
        /// <summary>
        /// Because this is a const, its value of 6 is copied into any code that uses it when that
        /// code is built, so changing it only takes effect in code rebuilt against the new value.
        /// </summary>
        public const byte MaxSavedYears = 6;
        /// <summary>
        /// Runs once, before the type is first used. Each RunClassConstructor call runs that type's
        /// static constructor if it has not run yet. Any constructors still pending therefore run
        /// in the order listed here, before Initialize.
        /// </summary>
        static AccountUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WorkPageRowAttributeUnit.Units.WorkPageRowAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReRowManagerDocumentUnit.Units.ReRowManagerDocumentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MainAccountListUnit.Units.MainAccountListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows).TypeHandle);
            // Called last, so every unit listed above has already been initialized when it runs.
            Initialize();
        }
        /// <summary>
        /// The body is empty, so calling it from the static constructor or from outside has no
        /// effect.
        /// </summary>
        public static void Initialize()
        {
        }
        /// <summary>
        /// Declares one private field for each account year, account list, post account list and
        /// account manager type.
        /// </summary>
        private class AccountTypes
        {
            private TAccountYear TAccountYear;
            private IAccountYears IAccountYears;
            private TAccountYears TAccountYears;
            private IAccountList IAccountList;
            private TAccountList TAccountList;
            private IPostAccountList IPostAccountList;
            private TPostAccountList TPostAccountList;
            private TAccountManager TAccountManager;
        }
    }
}
