/*
 * Keeps ledger entries in a typed sorted collection and supplies the comparison functions that
 * order ledger entries and journal entries. TLedgerEntryCollection stores items through the
 * inherited list and casts each one back to TLedgerEntry when it is read. Each TCompareLedgerEntry
 * function casts both keys to the expected type and returns a negative, zero or positive value.
 * When a key ties, the function falls through to the next key. The date-based ledger entry order
 * first compares the journal entries that own the two ledger entries, using the journal-entry
 * comparison here.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SortedObjectListUnit;

using SieModelSortedListUnit;
using SieModelJournalEntryUnit;
using SieModelPart2Unit;

using TSieModelMiscellaneousRoutines = SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit;
using TSysUtils = Borland.Vcl.Units.SysUtils;
using TSystem = Borland.Delphi.Units.System;

namespace SieModelLedgerEntryUnit
{
    [TUnitName("SieModelLedgerEntryUnit")]
	public partial class TLedgerEntryCollection : TSieModelSortedList
    {    
        /// <summary>
        /// Reads and writes through this indexer go to GetItem and SetItem, so the same cast and
        /// storage rules apply to both.
        /// </summary>
        [IndexerName("Items")]
        [Browsable(false)]
        public TLedgerEntry this[int Index] { get => GetItem(Index); set => SetItem(Index, value); }

        internal TLedgerEntry GetItem(int Index)
        {
            // The as cast gives null, rather than an exception, when the stored item is not a
            // TLedgerEntry.
            return base.get_Items(Index) as TLedgerEntry;
        }

        /// <summary>
        /// Assigning through the indexer stores the ledger entry at Index in the underlying list.
        /// </summary>
        internal void SetItem(int Index, TLedgerEntry Value)
        {
            base.set_Items(Index, Value);
        }
    } // class TLedgerEntryCollection


    [TUnitName("SieModelLedgerEntryUnit")]
	public partial class TCompareLedgerEntry
    {
        /// <summary>
        /// Orders by position within the journal entry, then by UniqueId2. For example, two entries
        /// both with order number 2 and UniqueId2 values 7 and 5 tie on the first key, and the
        /// second entry sorts first.
        /// </summary>
        public static int SortCompareLedgerEntry(TCompareLedgerEntry.p Self, object AKey1, object AKey2)
        {
            int Result;
            {
                
                {
                    // Direct casts throw InvalidCastException if either key is not a TLedgerEntry.
                    TLedgerEntry xi = (TLedgerEntry)AKey1;
                    TLedgerEntry yi = (TLedgerEntry)AKey2;
                    Result = TSieModelMiscellaneousRoutines.CompareIntegers(xi.FOrderNumberWithinJournalEntry, yi.FOrderNumberWithinJournalEntry);
                    if (Result == 0)
                    {
                        Result = TSieModelMiscellaneousRoutines.CompareIntegers(xi.UniqueId2, yi.UniqueId2);
                    } 
                }
            }
            return Result;
        }

        /// <summary>
        /// Orders on UniqueId2 alone, so two entries compare equal only when their UniqueId2 values
        /// match.
        /// </summary>
        public static int SortCompareLedgerEntryOrderByUniqueId(TCompareLedgerEntry.p Self, object AKey1, object AKey2)
        {
            int Result;
            
            {
                TLedgerEntry xi = (TLedgerEntry)AKey1;
                TLedgerEntry yi = (TLedgerEntry)AKey2;
                Result = TSieModelMiscellaneousRoutines.CompareIntegers(xi.UniqueId2, yi.UniqueId2);
            }
            return Result;
        }

        /// <summary>
        /// Orders journal entries by date, then by the JournalId of the owning journal, then by
        /// original id, then by JournalEntryId.
        /// </summary>
        public static int SortCompareJournalEntryOrderByJournalEntryDateJournalIdJournalEntryId(TCompareLedgerEntry.p Self, object AKey1, object AKey2)
        {
            int Result;
            {
                {
                    
                    {
                        {
                            {
                                TJournalEntry xi = (TJournalEntry)AKey1;
                                TJournalEntry yi = (TJournalEntry)AKey2;

                                Result = TSieModelMiscellaneousRoutines.CompareDates(xi.JournalEntryDate, yi.JournalEntryDate);
                                if (Result == 0)
                                {
                                    // JournalItBelongsTo is cast to TJournal, which throws if it
                                    // holds another type. CompareStr with the user locale compares
                                    // case-sensitively.
                                    Result = TSysUtils.CompareStr(((TJournal)xi.JournalItBelongsTo).JournalId, ((TJournal)yi.JournalItBelongsTo).JournalId, TLocaleOptions.loUserLocale);
                                    if (Result == 0)
                                    {
                                        
                                        // The shorter id is left-padded with spaces to the longer
                                        // one's length before comparing. Without padding, "10"
                                        // would sort before "9" character by character. With
                                        // padding, "9" is compared as " 9" against "10".
                                        int L, L1;
                                        string xx, yy;
                                        // A null id counts as length 0. String.Concat treats the
                                        // null as empty, so it is padded to all spaces.
                                        xx = xi.JournalEntryOriginalId; if (xx == null) L = 0; else L = xx.Length;
                                        yy = yi.JournalEntryOriginalId; if (yy == null) L1 = 0; else L1 = yy.Length;
                                        if (L == L1)
                                        {
                                            Result = TSysUtils.CompareStr(xi.JournalEntryOriginalId, yi.JournalEntryOriginalId, TLocaleOptions.loUserLocale);
                                        }
                                        else if (L > L1)
                                        {
                                            Result = TSysUtils.CompareStr(xi.JournalEntryOriginalId, System.String.Concat(TSystem.StringOfChar(' ', L - L1), yi.JournalEntryOriginalId), TLocaleOptions.loUserLocale);
                                        }
                                        else
                                        {
                                            Result = TSysUtils.CompareStr(System.String.Concat(TSystem.StringOfChar(' ', L1 - L), xi.JournalEntryOriginalId), yi.JournalEntryOriginalId, TLocaleOptions.loUserLocale);
                                        }
                                        // The same padding scheme is applied to JournalEntryId as
                                        // the last tie-breaker.
                                        if (Result == 0)
                                        {
                                            xx = xi.JournalEntryId; if (xx == null) L = 0; else L = xx.Length;
                                            yy = yi.JournalEntryId; if (yy == null) L1 = 0; else L1 = yy.Length;
                                            if (L == L1)
                                            {
                                                Result = TSysUtils.CompareStr(xi.JournalEntryId, yi.JournalEntryId, TLocaleOptions.loUserLocale);
                                            }
                                            else if (L > L1)
                                            {
                                                Result = TSysUtils.CompareStr(xi.JournalEntryId, System.String.Concat(TSystem.StringOfChar(' ', L - L1), yi.JournalEntryId), TLocaleOptions.loUserLocale);
                                            }
                                            else
                                            {
                                                Result = TSysUtils.CompareStr(System.String.Concat(TSystem.StringOfChar(' ', L1 - L), xi.JournalEntryId), yi.JournalEntryId, TLocaleOptions.loUserLocale);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Sorts ledger entries by their owning journal entries' date, journal and ids, then by
        /// order number within the journal entry, then by UniqueId2. Self is passed through
        /// unchanged to the journal-entry comparison.
        /// </summary>
        public static int SortCompareLedgerEntryOrderByJournalEntryDateJournalEntryIdOrderNumberWithinJournalEntry(TCompareLedgerEntry.p Self, object AKey1, object AKey2)
        {
            int Result;

            {
			    TLedgerEntry xi = (TLedgerEntry)AKey1;
			    TLedgerEntry yi = (TLedgerEntry)AKey2;

				// JournalEntryItBelongsTo is cast to TJournalEntry, so a ledger entry whose owner
				// is not a TJournalEntry throws here.
				Result = TCompareLedgerEntry.SortCompareJournalEntryOrderByJournalEntryDateJournalIdJournalEntryId(Self, (TJournalEntry)xi.JournalEntryItBelongsTo, (TJournalEntry)yi.JournalEntryItBelongsTo);
                if (Result == 0)
				{
					Result = TSieModelMiscellaneousRoutines.CompareIntegers(xi.FOrderNumberWithinJournalEntry, yi.FOrderNumberWithinJournalEntry);
					if (Result == 0)
					{
						Result = TSieModelMiscellaneousRoutines.CompareIntegers(xi.UniqueId2, yi.UniqueId2);
					} 
				}
            }

            return Result;
        }
    } // class TCompareLedgerEntry
}
