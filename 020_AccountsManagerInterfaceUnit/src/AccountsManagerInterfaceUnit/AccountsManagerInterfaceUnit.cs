/*
 * Defines a disposable account list report that returns accounts, a balance and ledger entries,
 * each entry with its journal and journal entry given through out parameters. It also defines the
 * query that sets the financial year, journal entry origins, an account id range and whether empty
 * accounts are included.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Data;


namespace AccountsManagerInterfaceUnit
{
    [Borland.Delphi.TUnitName("AccountsManagerInterfaceUnit")]
    [Guid("EDA59F79-6C11-40A4-AADA-58191B65F7BD")]
    public interface IAccountListReport : IDisposable
    {
        IAccount GetNextAccount();
        /// <summary>
        /// Takes no account argument, so the balance it returns depends on state the report holds
        /// between calls, not on a parameter.
        /// </summary>
        IBalance GetAccountBalance();
        ILedgerEntry GetNextLedgerEntry(out IJournal Journal, out IJournalEntry JournalEntry);
    }

    [Borland.Delphi.TUnitName("AccountsManagerInterfaceUnit")]
    [Guid("A728900F-391D-4143-9745-6B135C4B9E4C")]
    public partial interface IAccountListReportQuery
    {
        [System.ComponentModel.Browsable(false)]
        int[] JournalEntryOriginUniqueIds { get; [param: In] set; }
        [System.ComponentModel.Browsable(false)]
        int FinancialYearUniqueId { get; [param: In] set; }
        [System.ComponentModel.Browsable(false)]
        bool IncludeEmptyAccounts { get; [param: In] set; }
        [System.ComponentModel.Browsable(false)]
        string AccountIdAsFrom { get; [param: In] set; }
        [System.ComponentModel.Browsable(false)]
        string AccountIdUpTo { get; [param: In] set; }
    }
}
