/*
 * Declares paired account and balance holders, a report holder, the column content types and
 * extended column classes of an accounts list frame, and an event carrying an account with current
 * and previous financial-year-or-period ids.
 */
using System.Runtime.InteropServices;
using AccountsListFrameUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Delphi.ReportsUnit;
using Borland.Delphi.Types;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Types;
using Borland.Vcl.Units;

namespace AccountsListFrameUnit
{
    [StructLayout(LayoutKind.Auto)]
    internal struct AccountBalanceLocals
    {
        public IAccount aAccount;
        public IBalance Balance;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct BalanceAccountLocals
    {
        public IBalance Balance;
        public IAccount Account;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ReportLocals
    {
        public TAccountsListFrameReport ReportObj;
    }

    [Borland.Delphi.TUnitNameAttribute("AccountsListFrameUnit")]
    public enum TALFColumnContentType : byte
    {
        alfAccId,
        alfAccName,
        alfAccType,
        alfLedger,
        alfUnknownLedger,
        alfUnknownAndNotWKLedgerDeb,
        alfUnknownAndNotWKLedgerCred,
        alfUnknownAndNotWKLedger,
        alfWKLedgerDeb,
        alfWKLedgerCred,
        alfWKLedger,
        alfOpening,
        alfClosingBeforeWKLedger,
        alfClosing,
        alfExtended,
        /// <summary>
        /// These aliases reuse existing values: the regular debit, credit and balance names equal
        /// 8, 9 and 10, and the rest-balance debit, credit and difference names equal 5, 6 and 7;
        /// alfExtended, at 14, stays the highest.
        /// </summary>
        alfRegularDebit = alfWKLedgerDeb, alfRegularCredit = alfWKLedgerCred, alfRegularBalance = alfWKLedger, alfDebitRestBalance = alfUnknownAndNotWKLedgerDeb, alfCreditRestBalance = alfUnknownAndNotWKLedgerCred, alfDifference = alfUnknownAndNotWKLedger
    }

    [Borland.Delphi.TUnitNameAttribute("AccountsListFrameUnit")]
    public enum TALFExtendedColumnClass : byte
    {
        alfeccAccount,
        alfeccBalance
    }

    /// <summary>
    /// Both ids are plain ints, in the order current first, previous second.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("AccountsListFrameUnit")]
    public delegate void TAdjustAccountValuesEvent(IAccount Account, int aCurrentFYOrPeriodUniqueId, int aPreviousFYOrPeriodUniqueId);
}
