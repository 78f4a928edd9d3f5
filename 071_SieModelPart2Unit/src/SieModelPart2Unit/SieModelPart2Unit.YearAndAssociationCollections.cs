/*
 * Holds the financial years of a SIE model and four typed lists of ledger-entry, balance and
 * object-balance associations, each derived from the shared sorted list. The year collection finds
 * years by a linear scan on YearAlias or UniqueId2. The year with alias 0 counts as the last one,
 * and its neighbours are found by the alias one below or one above. FindOrAddFinancialYearByAlias
 * creates missing years through the owning model, so SieModelItBelongsTo must be set first. The
 * association collections only cast the base list's items to their element type.
 */
namespace SieModelPart2Unit {
    using System.ComponentModel;
    using Borland.Vcl;
    using Borland.Delphi;
    using System;
    using System.Runtime.CompilerServices;
    
    
    [Borland.Delphi.TUnitName("SieModelPart2Unit")]
    public partial class TFinancialYearCollection : SieModelSortedListUnit.TSieModelSortedList {
        
        /// <summary>
        /// Back-reference to the owning model, typed as object; FindOrAddFinancialYearByAlias casts
        /// it to TSieModel, and if it holds anything else the cast gives null and the call on it
        /// throws.
        /// </summary>
        internal object FSieModelItBelongsTo;
        
        internal TFinancialYear GetItem(int Index) {
            // The as cast yields null rather than throwing when the slot holds an object of
            // another type.
            return base[Index] as TFinancialYear;
        }
        
        internal void SetItem(int Index, TFinancialYear Value) {
            base[Index] = Value;
        }
        
        public bool FinancialYearExists(int AYearAlias) {
            int FCollectionIndex;
            bool result = false;
            int FLoopEnd;
            // The end index is taken once before the loop, and the if guard keeps the do-while
            // from running on an empty list, which then returns false.
            FLoopEnd = (this.Count - 1);
            FCollectionIndex = 0;
            if ((FCollectionIndex <= FLoopEnd)) {
                do {
                    if ((this[FCollectionIndex].YearAlias == AYearAlias)) {
                        result = true;
                        break;
                    }
                    FCollectionIndex = (FCollectionIndex + 1);
                } 
                while ((FCollectionIndex != (FLoopEnd + 1)));
            }
            return result;
        }
        
        public TFinancialYear FindFinancialYearByAlias(int AYearAlias) {
            int FCollectionIndex;
            // Returns the first match in index order; with duplicate aliases later items are never
            // reached, and with no match the result is null.
            TFinancialYear result = null;
            int FLoopEnd;
            FLoopEnd = (this.Count - 1);
            FCollectionIndex = 0;
            if ((FCollectionIndex <= FLoopEnd)) {
                do {
                    if ((this[FCollectionIndex].YearAlias == AYearAlias)) {
                        result = this[FCollectionIndex];
                        break;
                    }
                    FCollectionIndex = (FCollectionIndex + 1);
                } 
                while ((FCollectionIndex != (FLoopEnd + 1)));
            }
            return result;
        }
        
        public TFinancialYear FindOrAddFinancialYearByAlias(int AYearAlias) {
            TFinancialYear FinancialYear;
            // A new year is built only when the alias is absent, so repeated calls with one alias
            // return the same object.
            FinancialYear = this.FindFinancialYearByAlias(AYearAlias);
            if ((FinancialYear == null)) {
                // The year gets a fresh unique id from the owning model and an unspecified first
                // accounting number type, and its alias is set before Add so the list holds it
                // with its final alias.
                FinancialYear = new TFinancialYear((this.SieModelItBelongsTo as SieModelUnit.TSieModel), (this.SieModelItBelongsTo as SieModelUnit.TSieModel)
                            .GetNewFinancialYearUniqueId2(), TFinancialYear.TypeOfFirstAccountingNumber.ofNotSpecified);
                FinancialYear.YearAlias = AYearAlias;
                this.Add(FinancialYear);
            }
            return FinancialYear;
        }
        
        public TFinancialYear FindFinancialYearByDate([Borland.Delphi.TDate()] Borland.Delphi.TDateTime ADate) {
            TFinancialYear FinancialYear;
            int FLoopEnd;
            int FCollectionIndex;
            TFinancialYear result = null;
            // Walks back from the last year (alias 0) through aliases -1, -2 and so on, testing
            // BeginningDate <= ADate <= EndDate with both ends included.
            FinancialYear = this.GetLastFinancialYear();
            if ((FinancialYear != null)) {
                do {
                    if (((FinancialYear.BeginningDate <= ADate) 
                                && (ADate <= FinancialYear.EndDate))) {
                        result = FinancialYear;
                        break;
                    }
                    // The walk stops at the first missing alias; with aliases 0, -1 and -3, alias
                    // -2 is absent, so year -3 is never tested here.
                    FinancialYear = this.GetPreviousFinancialYear(FinancialYear);
                } 
                while ((FinancialYear != null));
            }
            // The fallback scans every item in index order, so years cut off by a gap, years with
            // positive aliases, and lists with no alias 0 are still searched.
            if ((result == null)) {
                FLoopEnd = (this.Count - 1);
                FCollectionIndex = 0;
                if ((FCollectionIndex <= FLoopEnd)) {
                    do {
                        if (((this[FCollectionIndex].BeginningDate <= ADate) 
                                    && (ADate <= this[FCollectionIndex].EndDate))) {
                            result = this[FCollectionIndex];
                            break;
                        }
                        FCollectionIndex = (FCollectionIndex + 1);
                    } 
                    while ((FCollectionIndex != (FLoopEnd + 1)));
                }
            }
            return result;
        }
        
        public TFinancialYear FindFinancialYearByUniqueId(int AUniqueId2, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(false)] bool AFindLastFinancialYearInsteadIfUniqueIdIsSymbolForNoFinancialYearUniqueId) {
            TFinancialYear result;
            int FCollectionIndex;
            int FLoopEnd;
            // The value -1 chooses the last year only when the flag is true; with the flag false,
            // -1 is searched for like any other id.
            if (((AUniqueId2 == -1) 
                        && AFindLastFinancialYearInsteadIfUniqueIdIsSymbolForNoFinancialYearUniqueId)) {
                result = this.GetLastFinancialYear();
            }
            else {
                result = null;
                FLoopEnd = (this.Count - 1);
                FCollectionIndex = 0;
                if ((FCollectionIndex <= FLoopEnd)) {
                    do {
                        if ((this[FCollectionIndex].UniqueId2 == AUniqueId2)) {
                            result = this[FCollectionIndex];
                            break;
                        }
                        FCollectionIndex = (FCollectionIndex + 1);
                    } 
                    while ((FCollectionIndex != (FLoopEnd + 1)));
                }
            }
            return result;
        }
        
        public TFinancialYear GetPreviousFinancialYear(TFinancialYear FinancialYear) {
            int FCollectionIndex;
            int FLoopEnd;
            TFinancialYear result = null;
            FLoopEnd = (this.Count - 1);
            FCollectionIndex = 0;
            if ((FCollectionIndex <= FLoopEnd)) {
                do {
                    // FinancialYear is dereferenced for each item checked, so a null argument
                    // throws unless the list is empty, and the first item in index order with
                    // alias one below wins.
                    if ((this[FCollectionIndex].YearAlias == (FinancialYear.YearAlias - 1))) {
                        result = this[FCollectionIndex];
                        break;
                    }
                    FCollectionIndex = (FCollectionIndex + 1);
                } 
                while ((FCollectionIndex != (FLoopEnd + 1)));
            }
            return result;
        }
        
        public TFinancialYear GetNextFinancialYear(TFinancialYear FinancialYear) {
            int FCollectionIndex;
            TFinancialYear result = null;
            // Scans from the highest index down, so among duplicates of alias + 1 the item with
            // the highest index is returned, unlike GetPreviousFinancialYear.
            FCollectionIndex = (this.Count - 1);
            if ((FCollectionIndex >= 0)) {
                do {
                    // A null FinancialYear throws here unless the list is empty, because the loop
                    // body then never runs.
                    if ((this[FCollectionIndex].YearAlias == (FinancialYear.YearAlias + 1))) {
                        result = this[FCollectionIndex];
                        break;
                    }
                    FCollectionIndex = (FCollectionIndex - 1);
                } 
                while ((FCollectionIndex != -1));
            }
            return result;
        }
        
        public TFinancialYear GetFirstFinancialYear() {
            int FCollectionIndex;
            int FLoopEnd;
            int FChosenIndex;
            TFinancialYear result = null;
            // An empty list returns null without touching any item.
            if ((this.Count != 0)) {
                // Start with smallest
                FChosenIndex = 0;
                FLoopEnd = (this.Count - 1);
                FCollectionIndex = 1;
                if ((FCollectionIndex <= FLoopEnd)) {
                    do {
                        // The strict less-than keeps the earliest index among equal aliases; with
                        // aliases [0, -2, -1] index 1 is chosen, and with [-2, 0, -2] index 0 is
                        // chosen.
                        if ((this[FCollectionIndex].YearAlias < this[FChosenIndex].YearAlias)) {
                            FChosenIndex = FCollectionIndex;
                        }
                        FCollectionIndex = (FCollectionIndex + 1);
                    } 
                    while ((FCollectionIndex != (FLoopEnd + 1)));
                }
                result = this[FChosenIndex];
            }
            return result;
        }
        
        public TFinancialYear GetLastFinancialYear() {
            // The last year is found by alias 0 alone, not by date or by the largest alias, so
            // this returns null when no year has alias 0.
            return this.FindFinancialYearByAlias(0);
        }
        
        public int GetLastFinancialYearIndex() {
            int FCollectionIndex;
            // Starts at -1 so that a list with no alias 0, or an empty list, yields -1.
            int result = -1;
            int FLoopEnd;
            FLoopEnd = (this.Count - 1);
            FCollectionIndex = 0;
            if ((FCollectionIndex <= FLoopEnd)) {
                do {
                    if ((this[FCollectionIndex].YearAlias == 0)) {
                        result = FCollectionIndex;
                        break;
                    }
                    FCollectionIndex = (FCollectionIndex + 1);
                } 
                while ((FCollectionIndex != (FLoopEnd + 1)));
            }
            return result;
        }
        
        /// <summary>
        /// IndexerName gives the indexer the member name Items, and Browsable(false) keeps it out
        /// of designer property lists.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TFinancialYear this[int Index] {
            get {
                // Goes through GetItem, so a slot of another type reads as null.
                return this.GetItem(Index);
            }
            set {
                this.SetItem(Index, value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public object SieModelItBelongsTo {
            get {
                return this.FSieModelItBelongsTo;
            }
            set {
                this.FSieModelItBelongsTo = value;
            }
        }
        
        static TFinancialYearCollection() {
            // Forces the type initializer of the unit class to run before this collection is first
            // used, so unit-level setup is done before any year is looked up.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }
    }
    
    [Borland.Delphi.TUnitName("SieModelPart2Unit")]
    public partial class TLedgerEntryObjectAssociationCollection : SieModelSortedListUnit.TSieModelSortedList {
        
        internal TLedgerEntryObjectAssociation GetItem(int Index) {
            // Returns null for an item of another type instead of throwing.
            return base[Index] as TLedgerEntryObjectAssociation;
        }
        
        internal void SetItem(int Index, TLedgerEntryObjectAssociation Value) {
            // Writes straight to the base list, which does no type check of its own here.
            base[Index] = Value;
        }
        
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TLedgerEntryObjectAssociation this[int Index] {
            get {
                return this.GetItem(Index);
            }
            set {
                this.SetItem(Index, value);
            }
        }
        
        static TLedgerEntryObjectAssociationCollection() {
            // Runs the unit's type initializer first, as the year collection does.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }
    }
    
    [Borland.Delphi.TUnitName("SieModelPart2Unit")]
    public partial class TBalanceObjectAssociationCollection : SieModelSortedListUnit.TSieModelSortedList {
        
        internal TBalanceObjectAssociation GetItem(int Index) {
            // The as cast makes a mismatched item read as null.
            return base[Index] as TBalanceObjectAssociation;
        }
        
        internal void SetItem(int Index, TBalanceObjectAssociation Value) {
            base[Index] = Value;
        }
        
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TBalanceObjectAssociation this[int Index] {
            get {
                return this.GetItem(Index);
            }
            set {
                this.SetItem(Index, value);
            }
        }
        
        static TBalanceObjectAssociationCollection() {
            // Ensures the unit class is initialised before this collection is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }
    }
    
    [Borland.Delphi.TUnitName("SieModelPart2Unit")]
    public partial class TObjectOpeningBalanceObjectAssociationCollection : SieModelSortedListUnit.TSieModelSortedList {
        
        internal TObjectOpeningBalanceObjectAssociation GetItem(int Index) {
            // A slot holding another type reads as null.
            return base[Index] as TObjectOpeningBalanceObjectAssociation;
        }
        
        internal void SetItem(int Index, TObjectOpeningBalanceObjectAssociation Value) {
            base[Index] = Value;
        }
        
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TObjectOpeningBalanceObjectAssociation this[int Index] {
            get {
                return this.GetItem(Index);
            }
            set {
                this.SetItem(Index, value);
            }
        }
        
        static TObjectOpeningBalanceObjectAssociationCollection() {
            // Runs the unit's type initializer before first use of this type.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }
    }
    
    [Borland.Delphi.TUnitName("SieModelPart2Unit")]
    public partial class TObjectClosingBalanceObjectAssociationCollection : SieModelSortedListUnit.TSieModelSortedList {
        
        internal TObjectClosingBalanceObjectAssociation GetItem(int Index) {
            // A slot holding another type reads as null.
            return base[Index] as TObjectClosingBalanceObjectAssociation;
        }
        
        internal void SetItem(int Index, TObjectClosingBalanceObjectAssociation Value) {
            base[Index] = Value;
        }
        
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TObjectClosingBalanceObjectAssociation this[int Index] {
            get {
                return this.GetItem(Index);
            }
            set {
                this.SetItem(Index, value);
            }
        }
        
        static TObjectClosingBalanceObjectAssociationCollection() {
            // Runs the unit's type initializer before first use of this type.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }
    }
}
