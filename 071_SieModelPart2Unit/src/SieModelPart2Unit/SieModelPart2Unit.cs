/*
 * Provides a typed journal collection with lookup by id, the comparison functions used to order
 * SIE model lists, and the TResultAccount record. FindJournal builds a temporary TJournal that
 * carries only the wanted id. It hands this object to the inherited Search as a probe key and
 * frees it afterwards. Most comparers compare string keys case-sensitively with CompareStr;
 * SortCompareSieObject compares case-insensitively with CompareText. The association comparers
 * order first by the SIE object's UniqueId2, then by the UniqueId2 of the associated item.
 * TResultAccount keeps its account id as text and also offers an integer view of it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SortedObjectListUnit;

using SieModelSortedListUnit;
using SieModelJournalEntryUnit;

using TSieModelMiscellaneousRoutines = SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit;
using TSysUtils = Borland.Vcl.Units.SysUtils;

namespace SieModelPart2Unit
{
    [TUnitName("SieModelPart2Unit")]
    public partial class TJournalCollection : TSieModelSortedList
    {
        /// <summary>
        /// The as cast returns null if the stored item is not a TJournal.
        /// </summary>
        internal TJournal GetItem(int Index)
        {
            return base.get_Items(Index) as TJournal;
        }

        /// <summary>
        /// Assigning through the indexer stores the journal at Index in the underlying list.
        /// </summary>
        internal void SetItem(int Index, TJournal Value)
        {
            base.set_Items(Index, Value);
        }

        /// <summary>
        /// Returns the journal whose JournalId matches AJournalId, or null when Search finds none.
        /// </summary>
        public TJournal FindJournal([In] string AJournalId)
        {
            TJournal result;

            // The probe is created with a null owner and only FJournalId set. It is freed in the
            // finally block, so it is released even if Search throws.
            TJournal findDummy = new TJournal(null);

            result = null;
            
            try
            {
                findDummy.FJournalId = AJournalId;

                int Index = default(int);
                // Search sets Index only for use when it returns true; otherwise Index is ignored
                // and result stays null.
                if (this.Search(findDummy, ref Index))
                {
                    result = this[Index];
                }     
            }
            finally
            {
                findDummy.Free();
            }

            return result;
        }

        [IndexerName("Items")]
        [Browsable(false)]
        public TJournal this[int Index] { get => GetItem(Index); set => SetItem(Index, value); }

    } // TJournalCollection


    [TUnitName("SieModelPart2Unit")]
    public partial class TSortSIEFunctions
    { 
        /// <summary>
        /// Financial years are ordered by the integer YearAlias.
        /// </summary>
        public static int SortCompareFinancialYear(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            TFinancialYear Financial1 = (TFinancialYear)AKey1;
            TFinancialYear Financial2 = (TFinancialYear)AKey2;

			return TSieModelMiscellaneousRoutines.CompareIntegers(Financial1.YearAlias, Financial2.YearAlias);
        }

        /// <summary>
        /// Compares ObjectId first, then ObjectTypeId, both case-insensitively. For example, "abc"
        /// and "ABC" with the same type id compare equal.
        /// </summary>
        public static int SortCompareSieObject(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            int Result;
            {
                {
                    {
                        
                        {
                            TSieObject Sie1 = (TSieObject)AKey1;
                            TSieObject Sie2 = (TSieObject)AKey2;
                            
                            Result = TSysUtils.CompareText(Sie1.ObjectId, Sie2.ObjectId, TLocaleOptions.loUserLocale);
                            if (Result == 0)
                            {
                                Result = TSysUtils.CompareText(Sie1.ObjectTypeId, Sie2.ObjectTypeId, TLocaleOptions.loUserLocale);
                            }
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Unlike the SIE object comparison, type ids here compare case-sensitively.
        /// </summary>
        public static int SortCompareSieObjectType(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            TSieObjectType Sie1 = (TSieObjectType)AKey1;
			TSieObjectType Sie2 = (TSieObjectType)AKey2;		
            return TSysUtils.CompareStr(Sie1.ObjectTypeId, Sie2.ObjectTypeId, TLocaleOptions.loUserLocale);
        }

        /// <summary>
        /// AccountId is compared as text, so "100" sorts before "20" because '1' precedes '2'.
        /// </summary>
        public static int SortCompareAccountOrderByAccountId(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            TAccount Account1 = (TAccount)AKey1;
            TAccount Account2 = (TAccount)AKey2;
            return TSysUtils.CompareStr(Account1.AccountId, Account2.AccountId, TLocaleOptions.loUserLocale);
        }

        /// <summary>
        /// Orders by AccountName, so accounts with identical names compare equal regardless of id.
        /// </summary>
        public static int SortCompareAccountOrderByAccountName(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            TAccount Account1 = (TAccount)AKey1;
            TAccount Account2 = (TAccount)AKey2;
            return TSysUtils.CompareStr(Account1.AccountName, Account2.AccountName, TLocaleOptions.loUserLocale);
        }

        public static int SortCompareJournal(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            TJournal Journal1 = (TJournal)AKey1;
			TJournal Journal2 = (TJournal)AKey2;
            return TSysUtils.CompareStr(Journal1.JournalId, Journal2.JournalId, TLocaleOptions.loUserLocale);
        }

        /// <summary>
        /// This balance comparer and the closing, plain, object opening and object closing ones
        /// each compare only AccountId. Two balances on the same account therefore compare equal.
        /// </summary>
        public static int SortCompareOpeningBalance(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            TOpeningBalance Balance1 = (TOpeningBalance)AKey1;
            TOpeningBalance Balance2 = (TOpeningBalance)AKey2;
            return TSysUtils.CompareStr(Balance1.AccountId, Balance2.AccountId, TLocaleOptions.loUserLocale);
        }


        public static int SortCompareClosingBalance(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            TClosingBalance Balance1 = (TClosingBalance)AKey1;
            TClosingBalance Balance2 = (TClosingBalance)AKey2;
            return TSysUtils.CompareStr(Balance1.AccountId, Balance2.AccountId, TLocaleOptions.loUserLocale);
        }
		
        public static int SortCompareBalance(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            TBalance Balance1 = (TBalance)AKey1;
            TBalance Balance2 = (TBalance)AKey2;
            return TSysUtils.CompareStr(Balance1.AccountId, Balance2.AccountId, TLocaleOptions.loUserLocale);
        }

        /// <summary>
        /// An object balance is compared only by account, not by its linked SIE objects.
        /// </summary>
        public static int SortCompareObjectOpeningBalance(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            TObjectOpeningBalance Balance1 = (TObjectOpeningBalance)AKey1;
            TObjectOpeningBalance Balance2 = (TObjectOpeningBalance)AKey2;
            return TSysUtils.CompareStr(Balance1.AccountId, Balance2.AccountId, TLocaleOptions.loUserLocale);
        }     

        public static int SortCompareObjectClosingBalance(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            TObjectClosingBalance Balance1 = (TObjectClosingBalance)AKey1;
            TObjectClosingBalance Balance2 = (TObjectClosingBalance)AKey2;
            return TSysUtils.CompareStr(Balance1.AccountId, Balance2.AccountId, TLocaleOptions.loUserLocale);
        }

        /// <summary>
        /// Groups associations by SIE object, then orders them by ledger entry within each object.
        /// A pair equal on both ids compares 0.
        /// </summary>
        public static int SortCompareLedgerEntryObjectAssociation(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            int Result;

            {
		        TLedgerEntryObjectAssociation Association1 = (TLedgerEntryObjectAssociation)AKey1;
                TLedgerEntryObjectAssociation Association2 = (TLedgerEntryObjectAssociation)AKey2;

                Result = TSieModelMiscellaneousRoutines.CompareIntegers(Association1.SieObjectUniqueId2, Association2.SieObjectUniqueId2);
                if (Result == 0)
                {
                    Result = TSieModelMiscellaneousRoutines.CompareIntegers(Association1.LedgerEntryUniqueId2, Association2.LedgerEntryUniqueId2);
                }
            }

            return Result;
        }

        /// <summary>
        /// Same two-level order as the ledger entry association, with BalanceUniqueId2 as the
        /// second key.
        /// </summary>
        public static int SortCompareBalanceObjectAssociation(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            int Result;

            {
                TBalanceObjectAssociation Association1 = (TBalanceObjectAssociation)AKey1;
                TBalanceObjectAssociation Association2 = (TBalanceObjectAssociation)AKey2;

                Result = TSieModelMiscellaneousRoutines.CompareIntegers(Association1.SieObjectUniqueId2, Association2.SieObjectUniqueId2);
                if (Result == 0)
                {
                    Result = TSieModelMiscellaneousRoutines.CompareIntegers(Association1.BalanceUniqueId2, Association2.BalanceUniqueId2);
                }
            }

            return Result;
        }

        /// <summary>
        /// Orders by balance alone. Several associations for one balance tie, whatever object each
        /// links to.
        /// </summary>
        public static int SortCompareBalanceObjectAssociationByBalanceUniqueId(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            TBalanceObjectAssociation Association1 = (TBalanceObjectAssociation)AKey1;
            TBalanceObjectAssociation Association2 = (TBalanceObjectAssociation)AKey2;
            return TSieModelMiscellaneousRoutines.CompareIntegers(Association1.BalanceUniqueId2, Association2.BalanceUniqueId2);
        }

        
        /// <summary>
        /// Orders by SieObjectUniqueId2, then by ObjectOpeningBalanceUniqueId2.
        /// </summary>
        public static int SortCompareObjectOpeningBalanceObjectAssociation(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            int Result;
            
            {
                TObjectOpeningBalanceObjectAssociation Association1 = (TObjectOpeningBalanceObjectAssociation)AKey1;
                TObjectOpeningBalanceObjectAssociation Association2 = (TObjectOpeningBalanceObjectAssociation)AKey2;

                Result = TSieModelMiscellaneousRoutines.CompareIntegers(Association1.SieObjectUniqueId2, Association2.SieObjectUniqueId2);
                if (Result == 0)
                {
                    Result = TSieModelMiscellaneousRoutines.CompareIntegers(Association1.ObjectOpeningBalanceUniqueId2, Association2.ObjectOpeningBalanceUniqueId2);
                }
            }

            return Result;
        }

        /// <summary>
        /// Orders by SieObjectUniqueId2, then by ObjectClosingBalanceUniqueId2.
        /// </summary>
        public static int SortCompareObjectClosingBalanceObjectAssociation(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            int Result;

            
            {
                TObjectClosingBalanceObjectAssociation Association1 = (TObjectClosingBalanceObjectAssociation)AKey1;
                TObjectClosingBalanceObjectAssociation Association2 = (TObjectClosingBalanceObjectAssociation)AKey2;

                Result = TSieModelMiscellaneousRoutines.CompareIntegers(Association1.SieObjectUniqueId2, Association2.SieObjectUniqueId2);
                if (Result == 0)
                {
                    Result = TSieModelMiscellaneousRoutines.CompareIntegers(Association1.ObjectClosingBalanceUniqueId2, Association2.ObjectClosingBalanceUniqueId2);
                }
            }

            return Result;
        }

        /// <summary>
        /// Result accounts compare by AccountId text, not by IntAccountId, so the order is
        /// character-wise.
        /// </summary>
        public static int SortCompareResultAccount(TSortSIEFunctions.u Self, object AKey1, object AKey2)
        {
            TResultAccount Account1 = (TResultAccount)AKey1;
            TResultAccount Account2 = (TResultAccount)AKey2;
            return TSysUtils.CompareStr(Account1.AccountId, Account2.AccountId, TLocaleOptions.loUserLocale);
        }


    } // TSortSIEFunctions


    // ------------------------------------------------------------ 
    // Handle results specifications
    // ------------------------------------------------------------

    [TUnitName("SieModelPart2Unit")]
    public partial class TResultAccount
    {
        /// <summary>
        /// Single backing store for both AccountId and IntAccountId; writing either property
        /// changes what the other returns.
        /// </summary>
        internal string FAccountId;
        /// <summary>
        /// Currency is a fixed-point type, so amounts avoid binary floating-point rounding.
        /// </summary>
        internal Currency FAmount;
        internal Currency FQuantity;
        
        /// <summary>
        /// StrToIntDef yields 0 when the id is empty or not a valid integer, so "12A" and "0" both
        /// read as 0.
        /// </summary>
        internal int GetIntAccountId()
        {
            return TSysUtils.StrToIntDef(this.FAccountId, 0);
        }

        /// <summary>
        /// Stores the decimal text, so 3010 becomes "3010" and AccountId then returns that string.
        /// </summary>
        internal void SetIntAccountId(int AIntAccountId)
        {
            this.FAccountId = TSysUtils.IntToStr(AIntAccountId);
        }

        [Browsable(true)]
        public string AccountId { get => this.FAccountId; set => this.FAccountId = value; }

        [Browsable(true)]
        public int IntAccountId { get => GetIntAccountId(); set => SetIntAccountId(value); }

        [Browsable(true)]
        public Currency Amount { get => this.FAmount; set => this.FAmount = value; }
        
        [Browsable(true)]
        public Currency Quantity { get => this.FQuantity; set => this.FQuantity = value; }
    }
}
