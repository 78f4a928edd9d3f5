/*
 * Declares byte and string layout constants, static slots for an accounts manager, balance
 * queries, balance lists, balances and financial years, and a sorted list of per-account ledger
 * totals. FindReLedgers fills that list: it queries AM for the journal entries of the financial
 * year at index 0 that carry one fixed origin, visits every ledger entry of each, and either adds
 * a new TAccountLedgerItem for the entry's account or adds the amount to the existing one. AM,
 * FinancialYears and AccountLedgerList are shared state that callers must set before that call;
 * the static constructor only forces other units' static constructors and then calls the empty
 * InitializeUnit.
 */
using Borland.Delphi;
using System.Runtime.CompilerServices;
using AccountsManagerInterfaceUnit;
using SortedObjectListUnit;

namespace ReSRegnskap.Units
{
    public sealed class ReSRegnskap
    {
        /// <summary>
        /// Both strings consist only of underscore characters; LineText is the long one and
        /// LineText2 the short one.
        /// </summary>
        public const string LineText = "________________________________________________________________________________________________________________";
        public const string LineText2 = "____________________";
        /// <summary>
        /// The cXxxPos values rise in declaration order from 12 to 182; as byte constants, any
        /// value added or changed here must stay within 0 to 255.
        /// </summary>
        public const byte cDescriptionPos = 12;
        public const byte cSoFarPos = 75;
        public const byte cTPostPos = 102;
        public const byte cUBPos = 115;
        public const byte cIBPos = 142;
        public const byte cChangePos = 162;
        public const byte cPerCentPos = 182;
        public const byte SmallFont = 70;
        public const byte SmallBold = 71;
        public const byte MaxTextLength = 40;
        /// <summary>
        /// RightUBPos (165) falls between cChangePos (162) and cPerCentPos (182), not next to
        /// cUBPos (115).
        /// </summary>
        public const byte RightUBPos = 165;
        /// <summary>
        /// FindReLedgers calls methods on AM directly with no null check, so it must be assigned
        /// before that method runs.
        /// </summary>
        public static IAccountsManager AM;
        public static IBalanceQuery BQuery0;
        public static IBalanceQuery BQuery1;
        public static IBalanceQuery BQuery2;
        public static IBalanceQuery BQuery3;
        public static IBalanceQuery BQuery4;
        public static IBalanceQuery BQuery5;
        public static IBalanceList Balances0;
        public static IBalanceList Balances1;
        public static IBalanceList Balances2;
        public static IBalanceList Balances3;
        public static IBalanceList Balances4;
        public static IBalanceList Balances5;
        public static IBalance Balance0;
        public static IBalance Balance1;
        public static IBalance Balance2;
        public static IBalance Balance3;
        public static IBalance Balance4;
        public static IBalance Balance5;
        /// <summary>
        /// FindReLedgers reads only the entry at index 0, so this list must hold at least one
        /// financial year when the method is called.
        /// </summary>
        public static IFinancialYearList FinancialYears;
        /// <summary>
        /// FindReLedgers keeps one TAccountLedgerItem per account id here; the list must exist
        /// beforehand, and the method adds to the items already present without clearing them, so a
        /// second call adds the same entries again.
        /// </summary>
        public static TSortedObjectList AccountLedgerList;

        private static class UnitTypes
        {
             private static TAccountItem TAccountItem;
             private static TSRegnskapReportItem TSRegnskapReportItem;

             private static TSRegnskapReport TSRegnskapReport;

             private static TAccountLedgerItem TAccountLedgerItem;
        }

        // Methods
        static ReSRegnskap() {
            // Called inside this type's own static constructor, this returns immediately; the
            // calls after it initialize the listed units in order before InitializeUnit runs.
            RuntimeHelpers.RunClassConstructor(typeof(ReSRegnskap).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditPrint.Units.AuditPrint).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SortedInterfaceListUnit.Units.SortedInterfaceListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountLedgerEntryFrameUnit.Units.AccountLedgerEntryFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvAccountReferenceModelUnit.Units.MvAccountReferenceModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowAttributeUnit.Units.SplitAccountRowAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeUnit.Units.SplitRowAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BasicFunctionsUnit.Units.BasicFunctionsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PostKodeRowAttributeUnit.Units.PostKodeRowAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvFundamentalDataUnit.Units.MvFundamentalDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountLedgerEntryViewerUnit.Units.AccountLedgerEntryViewerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WorkPageRowAttributeUnit.Units.WorkPageRowAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
            ReSRegnskap.InitializeUnit();
        }

        /// <summary>
        /// Sums ledger-entry amounts per account into AccountLedgerList. It builds a journal-entry
        /// query for the first financial year and one fixed origin, fetches the matching journal
        /// entries, and for each ledger entry either creates an item for its account or adds the
        /// amount to the existing item.
        /// </summary>
        public static void FindReLedgers() {
            object obj2;
            // Reusable search key: only AccountUniqueID is ever set on it, so the sorted list's
            // lookup must depend on that field; it is itself never added to the list.
            TAccountLedgerItem item = new TAccountLedgerItem();
            int index = 0;
            IJournalEntryQuery journalEntryQuery = AM.NewJournalEntryQuery();
            journalEntryQuery.SetFinancialYearUniqueId(FinancialYears.GetFinancialYear(0).GetUniqueId());
            // The origin id is obtained from AM for the two fixed strings on every run of this
            // method.
            journalEntryQuery.SetJournalEntryOriginUniqueId(AM.AddJournalEntryOriginIfNotExistsGetUniqueId("WK NOR", "Ralrenor Revisjon"));
            IJournalEntryList list = AM.GetJournalEntryList(journalEntryQuery);
            int num2 = 0;
            // The loop bound is inclusive at Count - 1, so for an empty list it is -1, the body
            // never runs and AccountLedgerList is left unchanged.
            int num3 = list.GetCount() - 1;
            for (int i = num2; i <= num3; i++)
            {
                IJournalEntry journalEntry = list.GetJournalEntry(i);
                ILedgerEntryList list2 = journalEntry.GetLedgerEntryList(true);
                int num5 = 0;
                int num6 = list2.GetCount() - 1;
                for (int j = num5; j <= num6; j++)
                {
                    ILedgerEntry ledgerEntry = list2.GetLedgerEntry(j);
                    item.AccountUniqueID = ledgerEntry.GetAccountUniqueId();
                    // Search reports whether an item with the probe's account id exists and, when
                    // it does, sets index to its position, which the else branch reads.
                    if (!AccountLedgerList.Search(item, ref index))
                    {
                        TAccountLedgerItem item2 = new TAccountLedgerItem();
                        item2.AccountUniqueID = ledgerEntry.GetAccountUniqueId();
                        // First entry seen for an account: Ledger starts at that entry's amount.
                        item2.Ledger = (double) ledgerEntry.GetAmount();
                        AccountLedgerList.Add(item2);
                    }
                    else
                    {
                        obj2 = AccountLedgerList.get_Items(index);
                        TAccountLedgerItem item3 = obj2 as TAccountLedgerItem;
                        // The running total is added as Currency and stored back as double.
                        // Example: entries of 100.25 and -40.10 for one account give Ledger 100.25
                        // after the first and 60.15 after the second.
                        item3.Ledger = (double) ((Currency) item3.Ledger + ledgerEntry.GetAmount());
                    }
                }
            }
            // Frees only the search key; the items added to AccountLedgerList are not freed here.
            item.Free();
        }

        /// <summary>
        /// Empty, so nothing runs after the static constructor's dependency calls.
        /// </summary>
        public static void InitializeUnit() {
        }

    }
}
