using Borland.Delphi;
using Borland.Vcl.Classes;
using AMConstantsUnit;
using Borland.Vcl;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Vcl.SysUtils;
using AMAccountUnit;
using AMJournalUnit;
using AMAccountingObjectUnit;
using AMAccountingObjectTypeUnit;
using AMBalanceUnit;
using AMAccountingObjectBalanceUnit;
using AMBaseClassUnit;


namespace AccountsDBCacheUnit.Units
{
    /// <summary>
    /// Summary description for AccountsDBCacheUnit.
    /// </summary>    
    public sealed class AccountsDBCacheUnit
    {
        #region TAccountsDBCache
        // Cache for the database.
        //
        // Contains caches for:
        // - FinancialYears
        // - Periods
        // - Accounts
        // - AccountingObjects
        // - AccountingObjectTypes
        // - Balances
        // - AccountingObjectBalances
    }
    #endregion
}
