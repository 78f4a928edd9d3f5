/*
 * Stores one result record per journal entry from a statement evaluation, and provides a sorted
 * list type with comparison routines that order those records. Each result item points at one
 * journal entry, carries two group numbers, and holds several ledger entry lists that only
 * reference their entries. The result list owns an account list and a journal list and offers
 * comparers with different key orders: group number, journal id, entry date and the entry ids.
 * When two id strings differ in length, the comparers pad the shorter one with leading spaces
 * before comparing, so ids are compared as if right-aligned. Both cleanup methods check and set a
 * disposed flag, so calling them again does nothing.
 */
namespace JournalEntryStatementResultItemUnit {
    using Borland.Delphi;
    using Borland.Vcl;
    using SysUtils = Borland.Vcl.Units.SysUtils;
    using System.ComponentModel;
    using JournalEntryTestUnit;
    using AccountsManagerUnit;
    using SortedObjectListUnit;
    using TaQueryMiscellaneousRoutinesUnit;
    
    
    /// <summary>
    /// Result record for one journal entry; the comparers below read its JournalEntry and group
    /// numbers, and the sets of ledger entries gathered for that entry are kept in its lists.
    /// </summary>
    [TUnitName("JournalEntryStatementResultItemUnit")]
    public class TJournalEntryStatementResultItem : System.IDisposable {
        
        /// <summary>
        /// Not created or freed by this item; every comparer dereferences it and its ParentJournal,
        /// so it must be set before the item is sorted.
        /// </summary>
        public TTaJournalEntry JournalEntry;
        
        /// <summary>
        /// Primary sort key of the group-J comparer; set to 0 in the constructor.
        /// </summary>
        public int JournalEntryGroupIdJ;
        
        /// <summary>
        /// Primary sort key of the group-D comparer.
        /// </summary>
        public int JournalEntryGroupIdD;
        
        public int PredLedgerEntryCount;
        
        public int LedgerEntryAccountIdInAccountIdListCount;
        
        public bool[] LedgerEntryAccountIdInAccountIdList;
        
        public TTaLedgerEntryList LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection;
        
        public TTaLedgerEntryList LedgerEntryCollection;
        
        public TTaLedgerEntryList SecondLedgerEntryList;
        
        public TTaLedgerEntryList LERelationshipExprContraAccountLEList;
        
        public TTaLedgerEntryList JournalEntryRelationshipExpressionLedgerEntryCollection;
        
        public TTaLedgerEntryList SizeSamplingExpressionLedgerEntryCollection;
        
        public TTaLedgerEntryList AuditSamplingExpressionLedgerEntryCollection;
        
        protected internal bool Disposed_;
        
        public TJournalEntryStatementResultItem() {
            this.JournalEntryGroupIdJ = 0;
            this.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection = new TTaLedgerEntryList();
            // OwnsObjects is false on every list here, so Free in Dispose releases the list only
            // and never the ledger entries it holds.
            this.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.OwnsObjects = false;
            this.LedgerEntryCollection = new TTaLedgerEntryList();
            this.LedgerEntryCollection.OwnsObjects = false;
            this.SecondLedgerEntryList = new TTaLedgerEntryList();
            this.SecondLedgerEntryList.OwnsObjects = false;
            this.LERelationshipExprContraAccountLEList = new TTaLedgerEntryList();
            this.LERelationshipExprContraAccountLEList.OwnsObjects = false;
            this.JournalEntryRelationshipExpressionLedgerEntryCollection = new TTaLedgerEntryList();
            this.JournalEntryRelationshipExpressionLedgerEntryCollection.OwnsObjects = false;
            this.SizeSamplingExpressionLedgerEntryCollection = new TTaLedgerEntryList();
            this.SizeSamplingExpressionLedgerEntryCollection.OwnsObjects = false;
            this.AuditSamplingExpressionLedgerEntryCollection = new TTaLedgerEntryList();
            this.AuditSamplingExpressionLedgerEntryCollection.OwnsObjects = false;
        }
        
        /// <summary>
        /// Frees the seven lists created in the constructor; JournalEntry is left untouched, and
        /// the flag makes a second call a no-op instead of freeing the lists twice.
        /// </summary>
        public virtual void Dispose() {
            if ((this.Disposed_ == false)) {
                this.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.Free();
                this.LedgerEntryCollection.Free();
                this.SecondLedgerEntryList.Free();
                this.LERelationshipExprContraAccountLEList.Free();
                this.JournalEntryRelationshipExpressionLedgerEntryCollection.Free();
                this.SizeSamplingExpressionLedgerEntryCollection.Free();
                this.AuditSamplingExpressionLedgerEntryCollection.Free();
                this.Disposed_ = true;
            }
        }
    }
    
    /// <summary>
    /// Sorted object list of result items; the SortCompare methods take two items, or two journal
    /// entries, and return negative, zero or positive so they can act as the ordering function.
    /// </summary>
    [TUnitName("JournalEntryStatementResultItemUnit")]
    public class TJournalEntryResultList : TSortedObjectList {
        
        /// <summary>
        /// Created in the constructor and freed in Destroy; the AccountList setter replaces it
        /// without freeing the previous list.
        /// </summary>
        internal TTaAccountList FAccountList;
        
        /// <summary>
        /// Same ownership as FAccountList: Destroy frees whatever list the field holds at that
        /// time, including one assigned through TaJournalList.
        /// </summary>
        internal TTaJournalList FTaJournalList;
        
        public TJournalEntryResultList() {
            this.FAccountList = new TTaAccountList();
            this.FTaJournalList = new TTaJournalList();
        }
        
        /// <summary>
        /// Frees the journal list, then the account list, then runs the base cleanup; the flag
        /// stops a repeated call from freeing them again.
        /// </summary>
        public override void Destroy() {
            if ((this.Disposed_ == false)) {
                this.FTaJournalList.Free();
                this.FAccountList.Free();
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Orders entries by JournalEntryOriginalId and breaks ties with JournalEntryId, padding
        /// the shorter string in each comparison to the longer one's length.
        /// </summary>
        public int SortCompareJournalEntryOrderByJournalEntryId(TTaJournalEntry JournalEntry1, TTaJournalEntry JournalEntry2) {
            int Len1;
            int Len2;
            int Result;
            // A null id counts as length 0, so the other entry's id length decides how many spaces
            // are added.
            Len1 = (JournalEntry1.JournalEntryOriginalId == null) ? 0 : JournalEntry1.JournalEntryOriginalId.Length;
            Len2 = (JournalEntry2.JournalEntryOriginalId == null) ? 0 : JournalEntry2.JournalEntryOriginalId.Length;
            if ((Len1 == Len2)) {
                Result = SysUtils.CompareStr(JournalEntry1.JournalEntryOriginalId, JournalEntry2.JournalEntryOriginalId, TLocaleOptions.loUserLocale);
            }
            else {
                if ((Len1 > Len2)) {
                    // Pads the second id on the left, so for example "9" against "10" is compared
                    // as " 9" against "10" rather than letter by letter from the left.
                    Result = SysUtils.CompareStr(JournalEntry1.JournalEntryOriginalId, (Borland.Delphi.Units.System.StringOfChar(' ', (Len1 - Len2)) + JournalEntry2.JournalEntryOriginalId), TLocaleOptions.loUserLocale);
                }
                else {
                    Result = SysUtils.CompareStr((Borland.Delphi.Units.System.StringOfChar(' ', (Len2 - Len1)) + JournalEntry1.JournalEntryOriginalId), JournalEntry2.JournalEntryOriginalId, TLocaleOptions.loUserLocale);
                }
            }
            // JournalEntryId is consulted only when the original ids compare equal, using the same
            // padding rule.
            if ((Result == 0)) {
                Len1 = (JournalEntry1.JournalEntryId == null) ? 0 : JournalEntry1.JournalEntryId.Length;
                Len2 = (JournalEntry2.JournalEntryId == null) ? 0 : JournalEntry2.JournalEntryId.Length;
                if ((Len1 == Len2)) {
                    Result = SysUtils.CompareStr(JournalEntry1.JournalEntryId, JournalEntry2.JournalEntryId, TLocaleOptions.loUserLocale);
                }
                else {
                    if ((Len1 > Len2)) {
                        Result = SysUtils.CompareStr(JournalEntry1.JournalEntryId, (Borland.Delphi.Units.System.StringOfChar(' ', (Len1 - Len2)) + JournalEntry2.JournalEntryId), TLocaleOptions.loUserLocale);
                    }
                    else {
                        Result = SysUtils.CompareStr((Borland.Delphi.Units.System.StringOfChar(' ', (Len2 - Len1)) + JournalEntry1.JournalEntryId), JournalEntry2.JournalEntryId, TLocaleOptions.loUserLocale);
                    }
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Same two id keys as the comparer above, followed by the entry date and then the
        /// registered date as further tie-breakers.
        /// </summary>
        public int SortCompareJournalEntryOrderByJournalEntryIdJournalEntryDateEtc(TTaJournalEntry JournalEntry1, TTaJournalEntry JournalEntry2) {
            int Len1;
            int Len2;
            int Result;
            Len1 = (JournalEntry1.JournalEntryOriginalId == null) ? 0 : JournalEntry1.JournalEntryOriginalId.Length;
            Len2 = (JournalEntry2.JournalEntryOriginalId == null) ? 0 : JournalEntry2.JournalEntryOriginalId.Length;
            if ((Len1 == Len2)) {
                Result = SysUtils.CompareStr(JournalEntry1.JournalEntryOriginalId, JournalEntry2.JournalEntryOriginalId, TLocaleOptions.loUserLocale);
            }
            else {
                if ((Len1 > Len2)) {
                    Result = SysUtils.CompareStr(JournalEntry1.JournalEntryOriginalId, (Borland.Delphi.Units.System.StringOfChar(' ', (Len1 - Len2)) + JournalEntry2.JournalEntryOriginalId), TLocaleOptions.loUserLocale);
                }
                else {
                    Result = SysUtils.CompareStr((Borland.Delphi.Units.System.StringOfChar(' ', (Len2 - Len1)) + JournalEntry1.JournalEntryOriginalId), JournalEntry2.JournalEntryOriginalId, TLocaleOptions.loUserLocale);
                }
            }
            if ((Result == 0)) {
                Len1 = (JournalEntry1.JournalEntryId == null) ? 0 : JournalEntry1.JournalEntryId.Length;
                Len2 = (JournalEntry2.JournalEntryId == null) ? 0 : JournalEntry2.JournalEntryId.Length;
                if ((Len1 == Len2)) {
                    Result = SysUtils.CompareStr(JournalEntry1.JournalEntryId, JournalEntry2.JournalEntryId, TLocaleOptions.loUserLocale);
                }
                else {
                    if ((Len1 > Len2)) {
                        Result = SysUtils.CompareStr(JournalEntry1.JournalEntryId, (Borland.Delphi.Units.System.StringOfChar(' ', (Len1 - Len2)) + JournalEntry2.JournalEntryId), TLocaleOptions.loUserLocale);
                    }
                    else {
                        Result = SysUtils.CompareStr((Borland.Delphi.Units.System.StringOfChar(' ', (Len2 - Len1)) + JournalEntry1.JournalEntryId), JournalEntry2.JournalEntryId, TLocaleOptions.loUserLocale);
                    }
                }
            }
            if ((Result == 0)) {
                // The entry date decides only when both ids compare equal; the registered date is
                // used only if the entry dates also match.
                Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CompareDates(JournalEntry1.JournalEntryDate, JournalEntry2.JournalEntryDate);
                if ((Result == 0)) {
                    Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CompareDates(JournalEntry1.JournalEntryRegisteredDate, JournalEntry2.JournalEntryRegisteredDate);
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Orders result items by the parent journal's JournalId and then by the id-and-date
        /// comparer; if a key is not a result item, the as cast gives null and the member access
        /// throws.
        /// </summary>
        public int SortCompareJournalEntryStatementResultOrderByJournalEntryIdJournalEntryDateEtc(object AKey1, object AKey2) {
            int Result;
            TJournalEntryStatementResultItem Item1;
            TJournalEntryStatementResultItem Item2;
            Item1 = (AKey1 as TJournalEntryStatementResultItem);
            Item2 = (AKey2 as TJournalEntryStatementResultItem);
            // JournalId is compared without padding, unlike the entry ids, so journal ids of
            // different lengths compare character by character.
            Result = SysUtils.CompareStr(Item1.JournalEntry.ParentJournal.JournalId, Item2.JournalEntry.ParentJournal.JournalId, TLocaleOptions.loUserLocale);
            if ((Result == 0)) {
                Result = this.SortCompareJournalEntryOrderByJournalEntryIdJournalEntryDateEtc(Item1.JournalEntry, Item2.JournalEntry);
            }
            return Result;
        }
        
        /// <summary>
        /// Orders by entry date first, then journal id, then the two entry ids; registered dates
        /// are not considered, so two items can compare equal even when those differ.
        /// </summary>
        public int SortCompareJournalEntryStatementResultOrderByJournalEntryDateJournalEntryId(object AKey1, object AKey2) {
            int Result;
            TTaJournalEntry JournalEntry1;
            TTaJournalEntry JournalEntry2;
            JournalEntry1 = (AKey1 as TJournalEntryStatementResultItem).JournalEntry;
            JournalEntry2 = (AKey2 as TJournalEntryStatementResultItem).JournalEntry;
            Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CompareDates(JournalEntry1.JournalEntryDate, JournalEntry2.JournalEntryDate);
            if ((Result == 0)) {
                Result = SysUtils.CompareStr(JournalEntry1.ParentJournal.JournalId, JournalEntry2.ParentJournal.JournalId, TLocaleOptions.loUserLocale);
                if ((Result == 0)) {
                    // Calls the id-only comparer, not the one with dates, because the date has
                    // already been compared at this point.
                    Result = this.SortCompareJournalEntryOrderByJournalEntryId(JournalEntry1, JournalEntry2);
                }
            }
            return Result;
        }
        
        public int SortCompareJournalEntryStatementResultOrderByJournalEntryGroupIdJJournalEntryIdJournalEntryDateEtc(object AKey1, object AKey2) {
            int Result;
            TJournalEntryStatementResultItem Item1;
            TJournalEntryStatementResultItem Item2;
            Item1 = (AKey1 as TJournalEntryStatementResultItem);
            Item2 = (AKey2 as TJournalEntryStatementResultItem);
            // For example, items with group numbers 2 and 1 put the group-1 item first whatever
            // their journal ids are.
            Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CompareIntegers(Item1.JournalEntryGroupIdJ, Item2.JournalEntryGroupIdJ);
            if ((Result == 0)) {
                Result = SysUtils.CompareStr(Item1.JournalEntry.ParentJournal.JournalId, Item2.JournalEntry.ParentJournal.JournalId, TLocaleOptions.loUserLocale);
                if ((Result == 0)) {
                    Result = this.SortCompareJournalEntryOrderByJournalEntryIdJournalEntryDateEtc(Item1.JournalEntry, Item2.JournalEntry);
                }
            }
            return Result;
        }
        
        public int SortCompareJournalEntryStatementResultOrderByJournalEntryGroupIdDJournalEntryDateJournalEntryId(object AKey1, object AKey2) {
            int Result;
            TJournalEntryStatementResultItem Item1;
            TJournalEntryStatementResultItem Item2;
            TTaJournalEntry JournalEntry1;
            TTaJournalEntry JournalEntry2;
            Item1 = (AKey1 as TJournalEntryStatementResultItem);
            Item2 = (AKey2 as TJournalEntryStatementResultItem);
            Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CompareIntegers(Item1.JournalEntryGroupIdD, Item2.JournalEntryGroupIdD);
            if ((Result == 0)) {
                JournalEntry1 = Item1.JournalEntry;
                JournalEntry2 = Item2.JournalEntry;
                Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CompareDates(JournalEntry1.JournalEntryDate, JournalEntry2.JournalEntryDate);
                if ((Result == 0)) {
                    Result = SysUtils.CompareStr(JournalEntry1.ParentJournal.JournalId, JournalEntry2.ParentJournal.JournalId, TLocaleOptions.loUserLocale);
                    if ((Result == 0)) {
                        Result = this.SortCompareJournalEntryOrderByJournalEntryId(JournalEntry1, JournalEntry2);
                    }
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Browsable(false) hides the property from the designer's property grid; the getter
        /// returns the owned list directly.
        /// </summary>
        [Browsable(false)]
        public TTaAccountList AccountList {
            get {
                return this.FAccountList;
            }
            set {
                this.FAccountList = value;
            }
        }
        
        /// <summary>
        /// The setter stores the given list as is, and that list is the one Destroy frees.
        /// </summary>
        [Browsable(false)]
        public TTaJournalList TaJournalList {
            get {
                return this.FTaJournalList;
            }
            set {
                this.FTaJournalList = value;
            }
        }
    }
}
