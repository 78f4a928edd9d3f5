/*
 * Copies journals, their entries and ledger lines from an accounts manager into a three-level tree
 * of J_Item, JE_Item and LE_Item objects, optionally deleting what it copies, and writes such a
 * tree back. The list built by GetCurrentJournalEntryInfo is what SetCurrentJournalEntryInfo
 * consumes and frees, recreating journals, entries and accounts as needed and keeping only entries
 * dated inside a known financial year.
 */
using System;
using System.Runtime.InteropServices;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl;

namespace PreserveBKJournalInfoUnit
{
    [TUnitName("PreserveBKJournalInfoUnit")]
    public partial class TPreserveInfo
    {
        /// <summary>
        /// Adds one J_Item per journal, even for journals with no matching entries; with
        /// DeleteJournalInfo true each record is removed from the store right after it is copied.
        /// </summary>
        [TMethod(4u)]
        public static TList GetCurrentJournalEntryInfo(up Self, IAccountsManager AM, int JEOriginId, bool DeleteJournalInfo, [DefaultParameterValue(true)] bool GetPreviousYears)
        {
            TList result = null;
            IJournalList JL = AM.GetJournalList(AM.NewJournalQuery());
            IJournal J;
            IJournalEntryList JEL;
            IJournalEntry JE;
            ILedgerEntryList LEL;
            ILedgerEntry LE;
            IJournalEntryQuery JEQ = AM.NewJournalEntryQuery();
            // Either state matches, so cancelled entries are copied too and keep their flag in
            // JE_Cancelled.
            JEQ.SetCancelled(TExtendedBoolean.ebEither);
            ILedgerEntryQuery LEQ = AM.NewLedgerEntryQuery();
            IAccountQuery AQ = AM.NewAccountQuery();
            LE_Item LI;
            JE_Item JI;
            J_Item II;

            int[] AOfAJournalEntryOriginUniqueId = default;
            { var r = new int[1]; if (AOfAJournalEntryOriginUniqueId != null) Array.Copy(AOfAJournalEntryOriginUniqueId, r, Math.Min(AOfAJournalEntryOriginUniqueId.Length, 1)); AOfAJournalEntryOriginUniqueId = r; };
            AOfAJournalEntryOriginUniqueId[0] = JEOriginId;
            JEQ.SetArrayOfJournalEntryOriginUniqueId(AOfAJournalEntryOriginUniqueId);

            IFinancialYearList FYL = AM.GetLastXFinancialYearList(1);
            // When false, entries are limited to the one financial year returned by
            // GetLastXFinancialYearList(1).
            if (!GetPreviousYears)
                JEQ.SetFinancialYearUniqueId(FYL.GetFinancialYear(0).GetUniqueId());

            result = new TList();
            for (int i = 0, _to = JL.GetCount() - 1; i <= _to; i++)
            {
                J = JL.GetJournal(i);
                II = new J_Item();
                II.J_Id = J.GetJournalId();
                result.Add(II);

                // The same entry query is reused; only its journal filter changes, while the
                // origin, cancelled and year filters stay set.
                JEQ.SetJournalUniqueId(J.GetUniqueId());
                JEL = AM.GetJournalEntryList(JEQ);
                for (int j = 0, _to1 = JEL.GetCount() - 1; j <= _to1; j++)
                {
                    JE = JEL.GetJournalEntry(j);
                    JI = new JE_Item();

                    JI.JE_Id = JE.GetJournalEntryId();
                    JI.JE_Text = JE.GetJournalEntryText();
                    JI.JE_Date = JE.GetJournalEntryDate();
                    JI.JE_Cancelled = JE.GetCancelled();

                    II.JE_List.Add(JI);

                    LEQ.SetJournalEntryUniqueId(JE.GetUniqueId());
                    LEL = AM.GetLedgerEntryList(LEQ);
                    for (int l = 0, _to2 = LEL.GetCount() - 1; l <= _to2; l++)
                    {
                        LE = LEL.GetLedgerEntry(l);
                        LI = new LE_Item();
                        AQ.SetAccountUniqueId(LE.GetAccountUniqueId());
                        // The ledger entry stores an account unique id; the first matching account
                        // supplies the account id kept in the tree, which the restore step looks
                        // up again.
                        LI.Account = AM.GetAccountList(AQ).GetAccount(0).AccountId;
                        LI.LE_Text = LE.GetLedgerEntryText();
                        LI.LE_Date = LE.GetLedgerEntryDate();
                        LI.Amount = LE.GetAmount();

                        JI.LE_List.Add(LI);

                        if (DeleteJournalInfo)
                            AM.DeleteLedgerEntry(LE);
                    }

                    // The journal entry is deleted only after all of its ledger entries.
                    if (DeleteJournalInfo)
                        AM.DeleteJournalEntry(JE);
                }
            }
            return result;
        }

        [TMethod(4u)]
        public static void SetCurrentJournalEntryInfo(up Self, IAccountsManager AM, TList JournalInfoList)
        {
            IJournalList Journals = AM.GetJournalList(AM.NewJournalQuery());

            LE_Item LI;
            JE_Item JI;
            J_Item II;
            IJournalEntry JE;
            ILedgerEntry LE;
            var Journal = default(IJournal);
            int JEOriginId;
            int YearsCount;
            int i;
            IAccount A;

            // Every restored entry gets this origin, created on first use, whatever origin it was
            // read from.
            JEOriginId = AM.AddJournalEntryOriginIfNotExistsGetUniqueId(@"Re", @"Ralrenor Revisjon");
            IFinancialYearList FYL = AM.GetFinancialYearList(AM.NewFinancialYearQuery());

            YearsCount = FYL.GetCount();
            // Asks for as many latest years as the unfiltered query counted, so FYL spans every
            // known financial year.
            FYL = AM.GetLastXFinancialYearList(YearsCount);

            // The finally block frees the whole input list even if a write fails, so callers must
            // not touch it afterwards.
            try
            {
                for (int j = 0, _to = JournalInfoList.Count - 1; j <= _to; j++)
                {
                    II = (J_Item)JournalInfoList.get_Items(j);
                    // Journals are matched by id; a missing one is created and saved so its unique
                    // id can be set on the entries below.
                    Journal = GetJournal(Journals, II);
                    if (Journal == null)
                    {
                        Journal = AM.NewJournal(II.J_Id);
                        AM.AddOrModifyJournal(Journal);
                    }

                    for (i = 0; i <= II.JE_List.Count - 1; i++)
                    {
                        JI = (JE_Item)II.JE_List.get_Items(i);
                        // Entries dated outside every financial year are not written, nor are
                        // their ledger lines.
                        if (YearInRange(JI.JE_Date, FYL))
                        {
                            JE = AM.NewJournalEntry();
                            JE.SetJournalUniqueId(Journal.GetUniqueId());
                            JE.SetJournalEntryId(JI.JE_Id);
                            JE.SetJournalEntryOriginUniqueId(JEOriginId);
                            JE.SetJournalEntryText(JI.JE_Text);
                            JE.SetJournalEntryDate(JI.JE_Date);
                            // The entry is marked cancelled before it is saved, so the stored
                            // record carries that state.
                            if (JI.JE_Cancelled)
                                AM.CancelJournalEntry(JE);
                            AM.AddOrModifyJournalEntry(JE);
                            for (int k = 0, _to1 = JI.LE_List.Count - 1; k <= _to1; k++)
                            {
                                LI = (LE_Item)JI.LE_List.get_Items(k);

                                LE = AM.NewLedgerEntry(JE);
                                A = AM.GetAccount(LI.Account);

                                // An account id with no match gets a new account named XXX, so the
                                // ledger entry still has an account to point to.
                                if (A == null)
                                {
                                    A = AM.NewAccount();
                                    A.AccountId = LI.Account;
                                    A.SetAccountName("XXX");
                                    AM.AddOrModifyAccount(A);
                                }
                                LE.SetAccountUniqueId(A.GetUniqueId());
                                // The index k in the saved list becomes the line's position within
                                // its entry, keeping the order it was read in.
                                LE.SetOrderNumberWithinJournalEntry(k);
                                LE.SetLedgerEntryText(LI.LE_Text);
                                LE.SetLedgerEntryDate(LI.LE_Date);
                                LE.SetAmount(LI.Amount);
                                AM.AddOrModifyLedgerEntry(LE, -1);

                                LI.Free();
                            }
                            JI.Free();
                        }
                    }
                    II.Free();
                }
            }
            finally { JournalInfoList.Free(); }
        }

        /// <summary>
        /// Begin and end dates are both inclusive: a date equal to a year's end date returns true;
        /// an empty list returns false.
        /// </summary>
        private static bool YearInRange([TDate] TDateTime Date, IFinancialYearList Years)
        {
            bool result = false;
            for (int i = 0, _to = Years.GetCount() - 1; i <= _to; i++)
            {
                if (Date >= Years.GetFinancialYear(i).GetBeginDate() && Date <= Years.GetFinancialYear(i).GetEndDate())
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Null and empty ids compare equal, so a J_Id of null matches a journal whose id is empty;
        /// returns null when nothing matches.
        /// </summary>
        private static IJournal GetJournal(IJournalList Journals, J_Item JI)
        {
            IJournal result = null;
            for (int i = 0, _to = Journals.GetCount() - 1; i <= _to; i++)
            {
                IJournal J = Journals.GetJournal(i);
                if ((JI.J_Id ?? string.Empty) == (J.GetJournalId() ?? string.Empty))
                {
                    result = J;
                    break;
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Top level of the tree: a journal id and its JE_Item list.
    /// </summary>
    internal class J_Item
    {
        public string J_Id;
        public TList JE_List;

        //public
        public J_Item() => JE_List = new TList();

        public void Free() => TObjectHelper.Free(this);
    }

    /// <summary>
    /// One journal entry's id, text, date and cancelled flag plus its LE_Item lines in read order.
    /// </summary>
    internal class JE_Item
    {
        public string JE_Id;
        public string JE_Text;
        public TDateTime JE_Date;
        public bool JE_Cancelled;
        public TList LE_List;

        //public
        public JE_Item() => LE_List = new TList();

        public void Free() => TObjectHelper.Free(this);
    }

    /// <summary>
    /// Holds the account id, not the unique id, so the account is resolved by id on restore.
    /// </summary>
    internal class LE_Item
    {
        public string LE_Text;
        public string Account;
        public Currency Amount;
        public TDateTime LE_Date;

        //public
        public void Free() => TObjectHelper.Free(this);
    }
}
