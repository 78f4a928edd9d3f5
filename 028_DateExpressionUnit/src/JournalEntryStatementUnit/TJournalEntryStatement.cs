/*
 * Filters the journal entries of the current financial year through a set of criterion objects and
 * turns the matching entries into a printable report. Read and Write move those criteria to and
 * from an XML node and replace the empty defaults that the constructor creates. Execute checks its
 * preconditions, then calls CreateHitsList. CreateHitsList loads the journals, filters the journal
 * entries and passes each remaining entry to the per-entry handler, which tests single ledger
 * entries, their contra-account entries and the other entries of the same journal entry. The
 * collected hits are grouped, sampled and sorted, then handed to a print page together with the
 * text of every criterion.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Data;
using Borland.Vcl;
using Borland.Delphi;
namespace JournalEntryStatementUnit {
    public class TJournalEntryStatement : TaStatementUnit.TTaStatement {
        /// <summary>
        /// Each expression field below is owned by the statement. The constructor fills each one
        /// with an empty instance, Read frees it and puts the parsed one in its place, and Dispose
        /// frees it. The groups are tested at different levels: the journal, the journal entry, the
        /// ledger entry under test, a second ledger entry of the same journal entry, the
        /// contra-account entries that the ledger-entry relationship returns, and sampling of the
        /// finished hit list.
        /// </summary>
        internal JournalIdExpressionUnit.TJournalIdExpression FJournalIdExpression;
        internal JournalEntryIdExpressionUnit.TJournalEntryIdExpression FJournalEntryIdExpression;
        internal DateExpressionUnit.TJournalEntryDateExpression FJournalEntryDateExpression;
        internal TextExpressionUnit.TJournalEntryTextExpression FJournalEntryTextExpression;
        internal DateExpressionUnit.TJournalEntryRegisteredDateExpression FJournalEntryRegisteredDateExpression;
        internal JournalEntryTotalExpressionUnit.TJournalEntryTotalExpression FJournalEntryTotalExpression;
        internal CountExpressionUnit.TJournalEntryLedgerEntryCountExpression FJournalEntryLedgerEntryCountExpression;
        internal JournalEntryRelationshipExpressionUnit.TJournalEntryRelationshipExpression FJournalEntryRelationshipExpression;
        internal AccountIdExpressionUnit.TLedgerEntryAccountIdExpression FLedgerEntryAccountIdExpression;
        internal AmountExpressionUnit.TLedgerEntryAmountExpression FLedgerEntryAmountExpression;
        internal TextExpressionUnit.TLedgerEntryTextExpression FLedgerEntryTextExpression;
        internal SieObjectExpressionUnit.TLedgerEntryObjectExpression FLedgerEntryObjectExpression;
        internal DateExpressionUnit.TLedgerEntryDateExpression FLedgerEntryDateExpression;
        internal AccountIdExpressionUnit.TSecondLedgerEntryAccountIdExpression FSecondLedgerEntryAccountIdExpression;
        internal AmountExpressionUnit.TSecondLedgerEntryAmountExpression FSecondLedgerEntryAmountExpression;
        internal TextExpressionUnit.TSecondLedgerEntryTextExpression FSecondLedgerEntryTextExpression;
        internal SieObjectExpressionUnit.TSecondLedgerEntryObjectExpression FSecondLedgerEntryObjectExpression;
        internal DateExpressionUnit.TSecondLedgerEntryDateExpression FSecondLedgerEntryDateExpression;
        /// <summary>
        /// Sets how the second-ledger-entry expressions act. When true (the constructor default), a
        /// ledger entry is a hit when at least one other entry of its journal entry passes them
        /// all. When false, it is a hit only when no other entry passes them all and at least one
        /// other entry exists. The flag has an effect only when some second-ledger-entry expression
        /// has content.
        /// </summary>
        internal bool FSecondLedgerEntryExpressionsShallBeFulfilled;
        /// <summary>
        /// Evaluated for each ledger entry in the handler below. It fills a caller-supplied list
        /// with that entry's contra-account ledger entries and reports, through an out flag,
        /// whether it produced anything to test.
        /// </summary>
        internal LedgerEntryRelationshipExpressionUnit.TLedgerEntryRelationshipExpression FLedgerEntryRelationshipExpression;
        internal AmountExpressionUnit.TContraAccountLedgerEntryAmountExpression FContraAccountLedgerEntryAmountExpression;
        internal TextExpressionUnit.TContraAccountLedgerEntryTextExpression FContraAccountLedgerEntryTextExpression;
        internal SieObjectExpressionUnit.TContraAccountLedgerEntryObjectExpression FContraAccountLedgerEntryObjectExpression;
        internal DateExpressionUnit.TContraAccountLedgerEntryDateExpression FContraAccountLedgerEntryDateExpression;
        internal SizeSamplingExpressionUnit.TSizeSamplingExpression FSizeSamplingExpression;
        internal AuditSamplingExpressionUnit.TAuditSamplingExpression FAuditSamplingExpression;
        /// <summary>
        /// Gives every expression field an empty instance, so that all fields are non-null before
        /// any Read. Read and Dispose free whatever these fields hold, so an instance put here must
        /// not also be held by another statement.
        /// </summary>
        public TJournalEntryStatement() {
            FJournalIdExpression = new JournalIdExpressionUnit.TJournalIdExpression();
            FJournalEntryIdExpression = new JournalEntryIdExpressionUnit.TJournalEntryIdExpression();
            FJournalEntryDateExpression = new DateExpressionUnit.TJournalEntryDateExpression();
            FJournalEntryTextExpression = new TextExpressionUnit.TJournalEntryTextExpression();
            FJournalEntryRegisteredDateExpression = new DateExpressionUnit.TJournalEntryRegisteredDateExpression();
            FJournalEntryTotalExpression = new JournalEntryTotalExpressionUnit.TJournalEntryTotalExpression();
            FJournalEntryLedgerEntryCountExpression = new CountExpressionUnit.TJournalEntryLedgerEntryCountExpression();
            FJournalEntryRelationshipExpression = new JournalEntryRelationshipExpressionUnit.TJournalEntryRelationshipExpression();
            FLedgerEntryAccountIdExpression = new AccountIdExpressionUnit.TLedgerEntryAccountIdExpression();
            FLedgerEntryAmountExpression = new AmountExpressionUnit.TLedgerEntryAmountExpression();
            FLedgerEntryTextExpression = new TextExpressionUnit.TLedgerEntryTextExpression();
            FLedgerEntryObjectExpression = new SieObjectExpressionUnit.TLedgerEntryObjectExpression();
            FLedgerEntryDateExpression = new DateExpressionUnit.TLedgerEntryDateExpression();
            FSecondLedgerEntryAccountIdExpression = new AccountIdExpressionUnit.TSecondLedgerEntryAccountIdExpression();
            FSecondLedgerEntryAmountExpression = new AmountExpressionUnit.TSecondLedgerEntryAmountExpression();
            FSecondLedgerEntryTextExpression = new TextExpressionUnit.TSecondLedgerEntryTextExpression();
            FSecondLedgerEntryObjectExpression = new SieObjectExpressionUnit.TSecondLedgerEntryObjectExpression();
            FSecondLedgerEntryDateExpression = new DateExpressionUnit.TSecondLedgerEntryDateExpression();
            FSecondLedgerEntryExpressionsShallBeFulfilled = true;
            FLedgerEntryRelationshipExpression = new LedgerEntryRelationshipExpressionUnit.TLedgerEntryRelationshipExpression();
            FContraAccountLedgerEntryAmountExpression = new AmountExpressionUnit.TContraAccountLedgerEntryAmountExpression();
            FContraAccountLedgerEntryTextExpression = new TextExpressionUnit.TContraAccountLedgerEntryTextExpression();
            FContraAccountLedgerEntryObjectExpression = new SieObjectExpressionUnit.TContraAccountLedgerEntryObjectExpression();
            FContraAccountLedgerEntryDateExpression = new DateExpressionUnit.TContraAccountLedgerEntryDateExpression();
            FSizeSamplingExpression = new SizeSamplingExpressionUnit.TSizeSamplingExpression();
            FAuditSamplingExpression = new AuditSamplingExpressionUnit.TAuditSamplingExpression();
        }
        /// <summary>
        /// Builds the empty defaults through this() first. Read frees each field before it replaces
        /// it, so it needs those defaults in place.
        /// </summary>
        public TJournalEntryStatement(Borland.Vcl.IXMLNode AStatementNode, int VersionNumber) : this() {
            Read(AStatementNode, VersionNumber);
        }
        /// <summary>
        /// Frees every owned expression and then lets the base class release its own state.
        /// Disposed_ makes a second call do nothing, so no expression is freed twice through this
        /// method.
        /// </summary>
        public override void Dispose() {
            if (!Disposed_) {
                FJournalIdExpression.Free();
                FJournalEntryIdExpression.Free();
                FJournalEntryDateExpression.Free();
                FJournalEntryTextExpression.Free();
                FJournalEntryRegisteredDateExpression.Free();
                FJournalEntryTotalExpression.Free();
                FJournalEntryLedgerEntryCountExpression.Free();
                FJournalEntryRelationshipExpression.Free();
                FLedgerEntryAccountIdExpression.Free();
                FLedgerEntryAmountExpression.Free();
                FLedgerEntryTextExpression.Free();
                FLedgerEntryObjectExpression.Free();
                FLedgerEntryDateExpression.Free();
                FSecondLedgerEntryAccountIdExpression.Free();
                FSecondLedgerEntryAmountExpression.Free();
                FSecondLedgerEntryTextExpression.Free();
                FSecondLedgerEntryObjectExpression.Free();
                FSecondLedgerEntryDateExpression.Free();
                FLedgerEntryRelationshipExpression.Free();
                FContraAccountLedgerEntryAmountExpression.Free();
                FContraAccountLedgerEntryTextExpression.Free();
                FContraAccountLedgerEntryObjectExpression.Free();
                FContraAccountLedgerEntryDateExpression.Free();
                FSizeSamplingExpression.Free();
                FAuditSamplingExpression.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Collects the hits of one journal entry into JEResultList. Each ledger entry is tried in
        /// turn as the primary entry, and the ledger-entry relationship must accept it. Then one of
        /// two things must hold. Either the primary passes the ledger-entry expressions and keeps
        /// at least one contra entry that passes the contra-account expressions (unless there are
        /// no such expressions or no contra entries), or the relationship reports nothing and the
        /// entry itself passes the contra-account expressions. At most one result item is created
        /// per call, and it goes into JEResultList as soon as it is created. SecondLedgerEntryList
        /// is scratch space that the caller reuses.
        /// </summary>
        public void HandleAJournalEntryWithAtLeastTwoLedgerEntriesOrWithSecondLedgerEntryExpressions(TaStatementUnit.ITaNotifyApp AppData, JournalEntryTestUnit.TTaJournalEntry JournalEntry, bool TempNoContraAccountLEExprContainAnything, bool TempNoSecondLEExprsContainAnything, JournalEntryStatementResultItemUnit.TJournalEntryResultList JEResultList, JournalEntryTestUnit.TTaLedgerEntryList SecondLedgerEntryList) {
            JournalEntryTestUnit.TTaLedgerEntry tmpLedgerEntry;
            JournalEntryTestUnit.TTaLedgerEntryList TempContraAccountLedgerEntryList;
            int X;
            JournalEntryTestUnit.TTaLedgerEntry ContraAccountLedgerEntry;
            JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem JEResultItem = null;
            bool JEResultItemCreated = false;
            bool LEListCreated;
            bool LERelationshipExprContainsSomething = false;
            // Reused for every ledger entry. Because OwnsObjects is false, deleting items or
            // freeing the list leaves the referenced ledger entries alive.
            TempContraAccountLedgerEntryList = new JournalEntryTestUnit.TTaLedgerEntryList();
            TempContraAccountLedgerEntryList.OwnsObjects = false;
            bool fulfilled;
            // Depends only on the statement and not on the ledger entry, so it is computed once
            // per call. It is used only in the branch where the relationship reports nothing for
            // an entry.
            bool JENoLedgerEntryExpressionsExcludingRelationshipExpressionContainAnything = NoLedgerEntryExpressionsExcludingRelationshipExpressionContainAnything();
            bool LEExpressionsFulfilledSecondLoop;
            JournalEntryTestUnit.TTaLedgerEntry tmpSecondLedgerEntry;
            bool tmpLedgerEntryIsTheSameAsTheCurrentInTheSecondLedgerEntryExpressionLoop;
            int LedgerEntryCount = JournalEntry.LedgerEntryList.Count;
            for (int LedgerEntryIdx = 0; LedgerEntryIdx < LedgerEntryCount; LedgerEntryIdx++) {
                tmpLedgerEntry = JournalEntry.LedgerEntryList[LedgerEntryIdx];
                // Contra entries left over from the previous ledger entry must not leak into this
                // entry's test or into its result item.
                TempContraAccountLedgerEntryList.Clear();
                // A false return drops this ledger entry at once, whatever the other expressions
                // would say. On true, the list holds the contra entries found for this entry, and
                // the out flag tells whether the relationship produced anything to test.
                if (LedgerEntryRelationshipExpression.Evaluate(AppData, tmpLedgerEntry, TempContraAccountLedgerEntryList, out LERelationshipExprContainsSomething)) {
                    // This is the case where the relationship reports content. The primary must
                    // then pass all five ledger-entry expressions, which are checked left to right
                    // and stop at the first failure.
                    if (LERelationshipExprContainsSomething && LedgerEntryAccountIdExpression.Evaluate(AppData, tmpLedgerEntry) && LedgerEntryAmountExpression.Evaluate(AppData, tmpLedgerEntry) && LedgerEntryTextExpression.Evaluate(AppData, tmpLedgerEntry) && LedgerEntryObjectExpression.Evaluate(AppData, tmpLedgerEntry) && LedgerEntryDateExpression.Evaluate(AppData, tmpLedgerEntry, false)) {
                        // If there is no contra-account expression to apply, or no contra entry
                        // was found, the primary alone decides. Otherwise the contra list is
                        // filtered, and the primary counts only when some contra entry survives.
                        if (TempNoContraAccountLEExprContainAnything || (TempContraAccountLedgerEntryList.Count == 0)) {
                            fulfilled = true;
                        } else {
                            // Walks from the end because deleting an item shifts the later ones
                            // down, and going backwards keeps the indices still to be visited
                            // valid. Example: with contra entries [C0, C1, C2] where C2 and C0
                            // fail, X=2 deletes C2, X=1 keeps C1 and X=0 deletes C0. That leaves
                            // [C1], so Count is 1 and the primary is fulfilled.
                            for (X = TempContraAccountLedgerEntryList.Count - 1; X >= 0; X--) {
                                ContraAccountLedgerEntry = TempContraAccountLedgerEntryList[X];
                                if (!ContraAccountLedgerEntryAmountExpression.Evaluate(AppData, ContraAccountLedgerEntry) || !ContraAccountLedgerEntryTextExpression.Evaluate(AppData, ContraAccountLedgerEntry) || !ContraAccountLedgerEntryObjectExpression.Evaluate(AppData, ContraAccountLedgerEntry) || !ContraAccountLedgerEntryDateExpression.Evaluate(AppData, ContraAccountLedgerEntry, false)) {
                                    TempContraAccountLedgerEntryList.DeleteItem(X);
                                }
                            }
                            // The surviving contra entries stay in the list and are copied into
                            // the result item further down.
                            fulfilled = TempContraAccountLedgerEntryList.Count != 0;
                        }
                    } else if (!LERelationshipExprContainsSomething && ContraAccountLedgerEntryAmountExpression.Evaluate(AppData, tmpLedgerEntry) && ContraAccountLedgerEntryTextExpression.Evaluate(AppData, tmpLedgerEntry) && ContraAccountLedgerEntryObjectExpression.Evaluate(AppData, tmpLedgerEntry) && ContraAccountLedgerEntryDateExpression.Evaluate(AppData, tmpLedgerEntry, false) && JENoLedgerEntryExpressionsExcludingRelationshipExpressionContainAnything && TempNoSecondLEExprsContainAnything) {
                        fulfilled = true;
                    } else {
                        fulfilled = false;
                    }
                    if (fulfilled) {
                        // Without second-ledger-entry expressions, a fulfilled primary is a hit
                        // straight away.
                        if (TempNoSecondLEExprsContainAnything) {
                            // The item is created on the first hit in this journal entry, so later
                            // hits of the same journal entry go into the same item. A journal
                            // entry with no hit adds nothing to JEResultList.
                            if (!JEResultItemCreated) {
                                JEResultItem = new JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem();
                                JEResultItem.JournalEntry = JournalEntry;
                                JEResultList.Add(JEResultItem);
                                JEResultItemCreated = true;
                            }
                            // An entry accepted while the relationship expression has content
                            // overall, but reported none for this entry, goes with the
                            // contra-account entries. Every other primary goes into
                            // LedgerEntryCollection. Both second-ledger-entry paths below repeat
                            // the same split.
                            if (LedgerEntryRelationshipExpression.ContainsSomething() && !LERelationshipExprContainsSomething) {
                                JEResultItem.LERelationshipExprContraAccountLEList.Add(tmpLedgerEntry);
                            } else {
                                JEResultItem.LedgerEntryCollection.Add(tmpLedgerEntry);
                            }
                            // Every recorded entry is also added to this collection, whatever its
                            // role. The collection therefore holds primary, contra and second
                            // entries together.
                            JEResultItem.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.Add(tmpLedgerEntry);
                            // Contra entries that survived the filter follow their primary, both
                            // in the contra list and in the combined collection.
                            if (TempContraAccountLedgerEntryList.Count != 0) {
                                for (X = 0; X < TempContraAccountLedgerEntryList.Count; X++) {
                                    JEResultItem.LERelationshipExprContraAccountLEList.Add(TempContraAccountLedgerEntryList[X]);
                                    JEResultItem.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.Add(TempContraAccountLedgerEntryList[X]);
                                }
                            }
                        } else {
                            // Second-ledger-entry expressions have content, so the primary is
                            // recorded only after the other entries of the journal entry are
                            // scanned. LEListCreated stops the primary from being added more than
                            // once when several second entries match.
                            // LEExpressionsFulfilledSecondLoop turns false when a match rules the
                            // primary out.
                            LEListCreated = false;
                            LEExpressionsFulfilledSecondLoop = true;
                            // Cleared for each primary, because its size after the scan decides
                            // the hit in "shall not be fulfilled" mode.
                            SecondLedgerEntryList.Clear();
                            int SecondLedgerEntryCount = JournalEntry.LedgerEntryList.Count;
                            for (int SecondLedgerEntryIdx = 0; SecondLedgerEntryIdx < SecondLedgerEntryCount; SecondLedgerEntryIdx++) {
                                tmpSecondLedgerEntry = JournalEntry.LedgerEntryList[SecondLedgerEntryIdx];
                                // The primary is never its own second entry. Object.Equals
                                // compares references unless the entry type overrides Equals.
                                if (!Object.Equals(tmpSecondLedgerEntry, tmpLedgerEntry)) {
                                    // True when this other entry passes all five
                                    // second-ledger-entry expressions. The checks stop at the
                                    // first one that fails.
                                    tmpLedgerEntryIsTheSameAsTheCurrentInTheSecondLedgerEntryExpressionLoop = SecondLedgerEntryAccountIdExpression.Evaluate(AppData, tmpSecondLedgerEntry) && SecondLedgerEntryAmountExpression.Evaluate(AppData, tmpSecondLedgerEntry) && SecondLedgerEntryTextExpression.Evaluate(AppData, tmpSecondLedgerEntry) && SecondLedgerEntryObjectExpression.Evaluate(AppData, tmpSecondLedgerEntry) && SecondLedgerEntryDateExpression.Evaluate(AppData, tmpSecondLedgerEntry, false);
                                    if (tmpLedgerEntryIsTheSameAsTheCurrentInTheSecondLedgerEntryExpressionLoop) {
                                        // In "shall be fulfilled" mode, each matching other entry
                                        // is a partner of the primary. Example: entries A, B and
                                        // C, with A as primary, B matching and C not. The item
                                        // gets A in its primary list and B in
                                        // SecondLedgerEntryList, and both also go into the
                                        // combined collection. If neither B nor C matches, A adds
                                        // nothing.
                                        if (FSecondLedgerEntryExpressionsShallBeFulfilled) {
                                            if (!JEResultItemCreated) {
                                                JEResultItem = new JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem();
                                                JEResultItem.JournalEntry = JournalEntry;
                                                JEResultList.Add(JEResultItem);
                                                JEResultItemCreated = true;
                                            }
                                            // Only the first matching second entry adds the
                                            // primary.
                                            if (!LEListCreated) {
                                                if (LedgerEntryRelationshipExpression.ContainsSomething() && !LERelationshipExprContainsSomething) {
                                                    JEResultItem.LERelationshipExprContraAccountLEList.Add(tmpLedgerEntry);
                                                } else {
                                                    JEResultItem.LedgerEntryCollection.Add(tmpLedgerEntry);
                                                }
                                                LEListCreated = true;
                                                JEResultItem.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.Add(tmpLedgerEntry);
                                            }
                                            JEResultItem.SecondLedgerEntryList.Add(tmpSecondLedgerEntry);
                                            JEResultItem.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.Add(tmpSecondLedgerEntry);
                                        } else {
                                            // In "shall not be fulfilled" mode, one matching other
                                            // entry is enough to reject the primary, so the scan
                                            // stops.
                                            LEExpressionsFulfilledSecondLoop = false;
                                            break ;
                                        }
                                    } else if (!FSecondLedgerEntryExpressionsShallBeFulfilled) {
                                        // Only this mode fills the list, and only with the other
                                        // entries that fail the second-ledger-entry expressions.
                                        // In "shall be fulfilled" mode the list stays empty.
                                        SecondLedgerEntryList.Add(tmpSecondLedgerEntry);
                                    }
                                }
                            }
                            // This branch is reached only in "shall not be fulfilled" mode: no
                            // other entry matched, and at least one non-matching entry was
                            // collected. Example: A is the primary and B and C both fail the
                            // second expressions, so the list holds B and C and A becomes a hit.
                            // Had B matched, the break would have set the flag to false.
                            if (LEExpressionsFulfilledSecondLoop && (SecondLedgerEntryList.Count != 0)) {
                                if (!JEResultItemCreated) {
                                    JEResultItem = new JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem();
                                    JEResultItem.JournalEntry = JournalEntry;
                                    JEResultList.Add(JEResultItem);
                                    JEResultItemCreated = true;
                                }
                                if (!LEListCreated) {
                                    if (LedgerEntryRelationshipExpression.ContainsSomething() && !LERelationshipExprContainsSomething) {
                                        JEResultItem.LERelationshipExprContraAccountLEList.Add(tmpLedgerEntry);
                                    } else {
                                        JEResultItem.LedgerEntryCollection.Add(tmpLedgerEntry);
                                    }
                                    JEResultItem.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.Add(tmpLedgerEntry);
                                }
                                if (FSecondLedgerEntryExpressionsShallBeFulfilled) {
                                    for (int SecondIdx = 0; SecondIdx < SecondLedgerEntryList.Count; SecondIdx++) {
                                        JEResultItem.SecondLedgerEntryList.Add(SecondLedgerEntryList[SecondIdx]);
                                        JEResultItem.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.Add(SecondLedgerEntryList[SecondIdx]);
                                    }
                                }
                                // Contra entries that survived the filter are recorded with this
                                // primary, as in the path without second expressions.
                                if (TempContraAccountLedgerEntryList.Count != 0) {
                                    for (X = 0; X < TempContraAccountLedgerEntryList.Count; X++) {
                                        JEResultItem.LERelationshipExprContraAccountLEList.Add(TempContraAccountLedgerEntryList[X]);
                                        JEResultItem.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.Add(TempContraAccountLedgerEntryList[X]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Only the scratch list is freed here. The result items stay in JEResultList, and
            // because OwnsObjects is false the ledger entries are not freed.
            TempContraAccountLedgerEntryList.Free();
        }
        /// <summary>
        /// Builds the hit list for the current financial year. ErrMsg is only ever added to here,
        /// with messages from the journal-entry relationship expression. When the year's unique id
        /// is -1, the method returns an empty list that has its comparer set but no loaded data.
        /// </summary>
        public JournalEntryStatementResultItemUnit.TJournalEntryResultList CreateHitsList(TaStatementUnit.ITaNotifyApp AppData, ref string ErrMsg) {
            JournalEntryStatementResultItemUnit.TJournalEntryResultList __Result = default;
            JournalEntryTestUnit.TTaJournalEntry tmpJournalEntry;
            JournalEntryTestUnit.TTaJournal tmpTaJournal;
            __Result = new JournalEntryStatementResultItemUnit.TJournalEntryResultList();
            // Kept unsorted while hits are added. The comparer set here, by id first or by date
            // first as AppData reports, applies only through the explicit Sort calls further down.
            __Result.Sorted = false;
            if ((TransactionAnalysisTypes.TJournalEntryQuerySortOrder.jeqsoJournalEntryId == AppData.GetJournalEntryQuerySortOrder())) {
                __Result.CompareEvent = new SortedObjectListUnit.TCompareEvent(__Result.SortCompareJournalEntryStatementResultOrderByJournalEntryIdJournalEntryDateEtc);
            } else {
                __Result.CompareEvent = new SortedObjectListUnit.TCompareEvent(__Result.SortCompareJournalEntryStatementResultOrderByJournalEntryDateJournalEntryId);
            }
            int CurFinYearId = AppData.GetCurrentFinancialYearUniqueId();
            if (CurFinYearId != (-1)) {
                // Accounts are loaded once and handed to every journal that loads its entries
                // below.
                __Result.AccountList.FillFromDB(AppData);
                JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem JEResultItem;
                // A single scratch list serves every call of the per-entry handler and is freed at
                // the end. OwnsObjects false keeps Clear and Free from destroying the ledger
                // entries it references.
                JournalEntryTestUnit.TTaLedgerEntryList SecondLedgerEntryList = new JournalEntryTestUnit.TTaLedgerEntryList();
                SecondLedgerEntryList.OwnsObjects = false;
                // Holds whether no ledger-entry expression, the relationship included, has
                // content. It decides whether a journal entry with a zero Count can be a hit.
                bool AllLEExpressionsExcludingRelationshipExpressionContainNothing = NoLedgerEntryExpressionsIncludingRelationshipExpressionContainAnything();
                NoLedgerEntryExpressionsExcludingRelationshipExpressionContainAnything();
                // These flags depend only on the statement, so they are computed once per run
                // rather than once per journal entry.
                bool NoSecondLEExprsContainAnything = NoSecondLedgerEntryExpressionsContainAnything();
                bool NoContraAccountLEExprsContainAnything = NoContraAccountLedgerEntryExpressionsContainAnything();
                __Result.TaJournalList.FillFromDB(AppData);
                string RelationshipErr;
                int JournalCount = __Result.TaJournalList.Count;
                for (int JournalIdx = 0; JournalIdx < JournalCount; JournalIdx++) {
                    tmpTaJournal = __Result.TaJournalList[JournalIdx];
                    // Journals that the journal-id expression rejects are never filled, so their
                    // entries are never loaded.
                    if (JournalIdExpression.Evaluate(tmpTaJournal)) {
                        // Entries are requested for the date range between the current financial
                        // year's begin date and end date.
                        tmpTaJournal.FillFromDB(AppData, __Result.AccountList, AppData.GetCurrentFinancialYear().GetBeginDate(), AppData.GetCurrentFinancialYear().GetEndDate());
                        int JournalEntryCount = tmpTaJournal.JournalEntryList.Count;
                        for (int JournalEntryIdx = 0; JournalEntryIdx < JournalEntryCount; JournalEntryIdx++) {
                            tmpJournalEntry = tmpTaJournal.JournalEntryList[JournalEntryIdx];
                            // The six journal-entry expressions are checked in this order and stop
                            // at the first failure. Only entries that pass all of them reach the
                            // ledger-entry tests.
                            if (JournalEntryIdExpression.Evaluate(tmpJournalEntry) && JournalEntryDateExpression.Evaluate(AppData, tmpJournalEntry, false) && JournalEntryTextExpression.Evaluate(AppData, tmpJournalEntry) && JournalEntryRegisteredDateExpression.Evaluate(AppData, tmpJournalEntry, false) && JournalEntryTotalExpression.Evaluate(AppData, tmpJournalEntry) && JournalEntryLedgerEntryCountExpression.Evaluate(AppData, tmpJournalEntry)) {
                                // A zero Count skips the ledger-entry tests. Such an entry becomes
                                // a hit, with empty entry lists, only when no ledger-entry
                                // expression (the relationship included) and no
                                // second-ledger-entry expression has content.
                                if (tmpJournalEntry.Count == 0) {
                                    if (AllLEExpressionsExcludingRelationshipExpressionContainNothing && NoSecondLEExprsContainAnything) {
                                        JEResultItem = new JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem();
                                        JEResultItem.JournalEntry = tmpJournalEntry;
                                        __Result.Add(JEResultItem);
                                    }
                                } else if (tmpJournalEntry.Count != 1 || NoSecondLEExprsContainAnything) {
                                    HandleAJournalEntryWithAtLeastTwoLedgerEntriesOrWithSecondLedgerEntryExpressions(AppData, tmpJournalEntry, NoContraAccountLEExprsContainAnything, NoSecondLEExprsContainAnything, __Result, SecondLedgerEntryList);
                                }
                            }
                        }
                    }
                }
                // With grouping by the journal-entry relationship, the hits are first sorted by
                // the base comparer and then evaluated. Any message from the evaluation is
                // appended to ErrMsg. The list is then sorted again, by group id first and then by
                // id or date according to the same sort-order setting.
                if (JournalEntryRelationshipExpression.ContainsSomething()) {
                    __Result.Sort();
                    JournalEntryRelationshipExpression.Evaluate(AppData, __Result, out RelationshipErr);
                    AppendItemIfNotEmpty(ref ErrMsg, RelationshipErr);
                    if ((TransactionAnalysisTypes.TJournalEntryQuerySortOrder.jeqsoJournalEntryId == AppData.GetJournalEntryQuerySortOrder())) {
                        __Result.CompareEvent = new SortedObjectListUnit.TCompareEvent(__Result.SortCompareJournalEntryStatementResultOrderByJournalEntryGroupIdJJournalEntryIdJournalEntryDateEtc);
                    } else {
                        __Result.CompareEvent = new SortedObjectListUnit.TCompareEvent(__Result.SortCompareJournalEntryStatementResultOrderByJournalEntryGroupIdDJournalEntryDateJournalEntryId);
                    }
                    __Result.Sort();
                }
                // Audit sampling takes the list by reference, so afterwards __Result may refer to
                // a different list object than the one built above.
                AuditSamplingExpression.Evaluate(AppData, ref __Result);
                // A final sort runs when no relationship grouping set the group comparer, or when
                // either sampling expression has content.
                if (!JournalEntryRelationshipExpression.ContainsSomething() || SizeSamplingExpression.ContainsSomething() || AuditSamplingExpression.ContainsSomething()) {
                    __Result.Sort();
                }
                SecondLedgerEntryList.Free();
            }
            return __Result;
        }
        /// <summary>
        /// Runs the statement and hands back a print page as Report. It returns true only when a
        /// page was built. On every other path Report is null, and ErrMsg may hold the reason from
        /// the imported-file check or the chart-of-accounts check.
        /// </summary>
        public override bool Execute(TaStatementUnit.ITaNotifyApp AppData, [System.Runtime.InteropServices.In]string AQueryID, [System.Runtime.InteropServices.In]string QueryName, [System.Runtime.InteropServices.In]TaStatementUnit.TTaStatementExecuteOptions ExecuteOptions, out ReportTypesUnit.IRendableReportData Report, out string ErrMsg) {
            bool __Result = default;
            TransactionAnalysisTypes.TReportContentsType ReportContentsType = default;
            TransactionAnalysisTypes.TReportLayoutType ReportLayoutType = default;
            bool ReportDisposalIsAutomatic = default;
            TJournalEntryPrnPage TJEPrnPage;
            __Result = false;
            TJEPrnPage = null;
            // ErrMsg starts empty, so CreateHitsList can append relationship messages to it later.
            ErrMsg = "";
            Borland.Vcl.TCursor saveCursor;
            SortedObjectListUnit.TSortedObjectList JEList;
            AccountsManagerInterfaceUnit.IAccountsManager AccsMgr = AppData.GetAccountsManager();
            // If a current financial year exists but no file has been imported, execution stops
            // with a message and no report.
            if ((AppData.GetCurrentFinancialYear() != null) && !AppData.FileIsImported()) {
                ErrMsg = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrExecutingAndNoSieFileHasBeenRead;
            } else if (TaStatementUnit.TStatementIsValidForCurrentCOATAnswer.sivfccoataTrue == StatementIsValidForCurrentChartOfAccountsType(AccsMgr, out ErrMsg)) {
                // The chart-of-accounts check above writes ErrMsg through its out parameter and
                // must answer true for the run to go on. This call then supplies the report
                // contents type, the layout type and the disposal flag. A false return ends the
                // run with no page.
                if (AppData.GetJournalEntryStatementTypeInfo(ref ReportContentsType, ref ReportLayoutType, ref ReportDisposalIsAutomatic)) {
                    // The cursor is saved before it is changed, so that finally can restore
                    // exactly the previous cursor.
                    saveCursor = Borland.Vcl.Units.Forms.Screen.Cursor;
                    Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crHourGlass;
                    // The finally block restores the cursor even when building the hit list or the
                    // page throws.
                    try {
                        AccountsManagerInterfaceUnit.IFinancialYear CurFinYear = AppData.GetCurrentFinancialYear();
                        // Without a current financial year no page is built, and the method
                        // returns false.
                        if (CurFinYear != null) {
                            JEList = CreateHitsList(AppData, ref ErrMsg);
                            // The page receives the hit list, the two flags that tell whether
                            // ledger-entry and second-ledger-entry expressions are in use, and the
                            // report settings read above. It also receives the stored query data,
                            // looked up by query id and the financial year's begin and end dates.
                            TJEPrnPage = new TJournalEntryPrnPage(AppData, ExecuteOptions, "", true, JEList, NoLedgerEntryExpressionsIncludingRelationshipExpressionContainAnything(), NoSecondLedgerEntryExpressionsContainAnything(), ReportContentsType, ReportLayoutType, ReportDisposalIsAutomatic, QueryName, AppData.GetQueryData()[AQueryID, CurFinYear.GetBeginDate(), CurFinYear.GetEndDate()]);
                            TJEPrnPage.Headline = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr211;
                            TJEPrnPage.QueryName = QueryName;
                            TJEPrnPage.NumberOfWhat = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrNumberOfJournalEntries;
                            // Counts the result items that remain after grouping and sampling.
                            TJEPrnPage.NumberOfHits = JEList.Count;
                            // When any criterion has content, the text of every expression is
                            // added in field order. Otherwise a single line from
                            // StatementAsTextIfEmpty stands for the whole statement.
                            if (this.StatementContainsSomething()) {
                                TJEPrnPage.AddToExpressionList(JournalIdExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(JournalEntryIdExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(JournalEntryDateExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(JournalEntryTextExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(JournalEntryRegisteredDateExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(JournalEntryTotalExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(JournalEntryLedgerEntryCountExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(JournalEntryRelationshipExpression.ExpressionAsText(true, AppData, true, true));
                                TJEPrnPage.AddToExpressionList(LedgerEntryAccountIdExpression.ExpressionAsText(true, AppData, true, true));
                                TJEPrnPage.AddToExpressionList(LedgerEntryAmountExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(LedgerEntryTextExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(LedgerEntryObjectExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(LedgerEntryDateExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(SecondLedgerEntryAccountIdExpression.ExpressionAsText(true, AppData, true, true));
                                TJEPrnPage.AddToExpressionList(SecondLedgerEntryAmountExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(SecondLedgerEntryTextExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(SecondLedgerEntryObjectExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(SecondLedgerEntryDateExpression.ExpressionAsText(true, AppData, true));
                                // The fulfilment-mode line appears only when second-ledger-entry
                                // expressions have content, directly after their texts.
                                if (!NoSecondLedgerEntryExpressionsContainAnything()) {
                                    TJEPrnPage.AddToExpressionList(WhetherSecondLedgerEntryExpressionsShallBeFulfilledAsText());
                                }
                                TJEPrnPage.AddToExpressionList(LedgerEntryRelationshipExpression.ExpressionAsText(true, AppData, true, true));
                                TJEPrnPage.AddToExpressionList(ContraAccountLedgerEntryAmountExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(ContraAccountLedgerEntryTextExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(ContraAccountLedgerEntryObjectExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(ContraAccountLedgerEntryDateExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(SizeSamplingExpression.ExpressionAsText(true, AppData, true));
                                TJEPrnPage.AddToExpressionList(AuditSamplingExpression.ExpressionAsText(true, AppData, true));
                            } else {
                                TJEPrnPage.AddToExpressionList(StatementAsTextIfEmpty());
                            }
                        }
                    } finally {
                        Borland.Vcl.Units.Forms.Screen.Cursor = saveCursor;
                    }
                    // A missing financial year leaves TJEPrnPage null and the result false.
                    __Result = TJEPrnPage != null;
                }
            }
            // Report is assigned on every path and is null whenever no page was built.
            Report = TJEPrnPage;
            return __Result;
        }
        /// <summary>
        /// The base class reads its own part first, and then every expression is replaced by the
        /// one stored in the node. Each field's current object is freed first, so Read can run
        /// again on a live statement. The cast to the field's concrete type throws
        /// InvalidCastException if ReadExpression returns an object of another expression class.
        /// </summary>
        public override void Read(Borland.Vcl.IXMLNode AStatementNode, int VersionNumber) {
            base.Read(AStatementNode, VersionNumber);
            FJournalIdExpression.Free();
            FJournalEntryIdExpression.Free();
            FJournalEntryDateExpression.Free();
            FJournalEntryTextExpression.Free();
            FJournalEntryRegisteredDateExpression.Free();
            FJournalEntryTotalExpression.Free();
            FJournalEntryLedgerEntryCountExpression.Free();
            FJournalEntryRelationshipExpression.Free();
            FLedgerEntryAccountIdExpression.Free();
            FLedgerEntryAmountExpression.Free();
            FLedgerEntryTextExpression.Free();
            FLedgerEntryObjectExpression.Free();
            FLedgerEntryDateExpression.Free();
            FSecondLedgerEntryAccountIdExpression.Free();
            FSecondLedgerEntryAmountExpression.Free();
            FSecondLedgerEntryTextExpression.Free();
            FSecondLedgerEntryObjectExpression.Free();
            FSecondLedgerEntryDateExpression.Free();
            FLedgerEntryRelationshipExpression.Free();
            FContraAccountLedgerEntryAmountExpression.Free();
            FContraAccountLedgerEntryTextExpression.Free();
            FContraAccountLedgerEntryObjectExpression.Free();
            FContraAccountLedgerEntryDateExpression.Free();
            FSizeSamplingExpression.Free();
            FAuditSamplingExpression.Free();
            FJournalIdExpression = (JournalIdExpressionUnit.TJournalIdExpression)ReadExpression(TaExpressionUnit.TExpressionType.etJournalId, AStatementNode, VersionNumber);
            FJournalEntryIdExpression = (JournalEntryIdExpressionUnit.TJournalEntryIdExpression)ReadExpression(TaExpressionUnit.TExpressionType.etJournalEntryId, AStatementNode, VersionNumber);
            FJournalEntryDateExpression = (DateExpressionUnit.TJournalEntryDateExpression)ReadExpression(TaExpressionUnit.TExpressionType.etJournalEntryDate, AStatementNode, VersionNumber);
            FJournalEntryTextExpression = (TextExpressionUnit.TJournalEntryTextExpression)ReadExpression(TaExpressionUnit.TExpressionType.etJournalEntryText, AStatementNode, VersionNumber);
            FJournalEntryRegisteredDateExpression = (DateExpressionUnit.TJournalEntryRegisteredDateExpression)ReadExpression(TaExpressionUnit.TExpressionType.etJournalEntryRegisteredDate, AStatementNode, VersionNumber);
            FJournalEntryTotalExpression = (JournalEntryTotalExpressionUnit.TJournalEntryTotalExpression)ReadExpression(TaExpressionUnit.TExpressionType.etJournalEntryTotal, AStatementNode, VersionNumber);
            FJournalEntryLedgerEntryCountExpression = (CountExpressionUnit.TJournalEntryLedgerEntryCountExpression)ReadExpression(TaExpressionUnit.TExpressionType.etJournalEntryLedgerEntryCount, AStatementNode, VersionNumber);
            FJournalEntryRelationshipExpression = (JournalEntryRelationshipExpressionUnit.TJournalEntryRelationshipExpression)ReadExpression(TaExpressionUnit.TExpressionType.etJournalEntryRelationship, AStatementNode, VersionNumber);
            FLedgerEntryAccountIdExpression = (AccountIdExpressionUnit.TLedgerEntryAccountIdExpression)ReadExpression(TaExpressionUnit.TExpressionType.etLedgerEntryAccountId, AStatementNode, VersionNumber);
            FLedgerEntryAmountExpression = (AmountExpressionUnit.TLedgerEntryAmountExpression)ReadExpression(TaExpressionUnit.TExpressionType.etLedgerEntryAmount, AStatementNode, VersionNumber);
            FLedgerEntryTextExpression = (TextExpressionUnit.TLedgerEntryTextExpression)ReadExpression(TaExpressionUnit.TExpressionType.etLedgerEntryText, AStatementNode, VersionNumber);
            FLedgerEntryObjectExpression = (SieObjectExpressionUnit.TLedgerEntryObjectExpression)ReadExpression(TaExpressionUnit.TExpressionType.etLedgerEntryObject, AStatementNode, VersionNumber);
            FLedgerEntryDateExpression = (DateExpressionUnit.TLedgerEntryDateExpression)ReadExpression(TaExpressionUnit.TExpressionType.etLedgerEntryDate, AStatementNode, VersionNumber);
            FSecondLedgerEntryAccountIdExpression = (AccountIdExpressionUnit.TSecondLedgerEntryAccountIdExpression)ReadExpression(TaExpressionUnit.TExpressionType.etSecondLedgerEntryAccountId, AStatementNode, VersionNumber);
            FSecondLedgerEntryAmountExpression = (AmountExpressionUnit.TSecondLedgerEntryAmountExpression)ReadExpression(TaExpressionUnit.TExpressionType.etSecondLedgerEntryAmount, AStatementNode, VersionNumber);
            FSecondLedgerEntryTextExpression = (TextExpressionUnit.TSecondLedgerEntryTextExpression)ReadExpression(TaExpressionUnit.TExpressionType.etSecondLedgerEntryText, AStatementNode, VersionNumber);
            FSecondLedgerEntryObjectExpression = (SieObjectExpressionUnit.TSecondLedgerEntryObjectExpression)ReadExpression(TaExpressionUnit.TExpressionType.etSecondLedgerEntryObject, AStatementNode, VersionNumber);
            FSecondLedgerEntryDateExpression = (DateExpressionUnit.TSecondLedgerEntryDateExpression)ReadExpression(TaExpressionUnit.TExpressionType.etSecondLedgerEntryDate, AStatementNode, VersionNumber);
            // The fulfilment flag is stored as an attribute on the statement node itself, not as
            // an Expression child.
            string TempSLEEShallBeFulfilled = XmlUnit.TXml.StringAttr(XmlUnit.TXml.k.fy, AStatementNode, "SLEEShallBeFulfilled");
            // Only the exact string "0" gives false. Any other string read here gives true, the
            // same as the constructor default.
            FSecondLedgerEntryExpressionsShallBeFulfilled = !("0" == TempSLEEShallBeFulfilled);
            FLedgerEntryRelationshipExpression = (LedgerEntryRelationshipExpressionUnit.TLedgerEntryRelationshipExpression)ReadExpression(TaExpressionUnit.TExpressionType.etLedgerEntryRelationship, AStatementNode, VersionNumber);
            FContraAccountLedgerEntryAmountExpression = (AmountExpressionUnit.TContraAccountLedgerEntryAmountExpression)ReadExpression(TaExpressionUnit.TExpressionType.etContraAccountLedgerEntryAmount, AStatementNode, VersionNumber);
            FContraAccountLedgerEntryTextExpression = (TextExpressionUnit.TContraAccountLedgerEntryTextExpression)ReadExpression(TaExpressionUnit.TExpressionType.etContraAccountLedgerEntryText, AStatementNode, VersionNumber);
            FContraAccountLedgerEntryObjectExpression = (SieObjectExpressionUnit.TContraAccountLedgerEntryObjectExpression)ReadExpression(TaExpressionUnit.TExpressionType.etContraAccountLedgerEntryObject, AStatementNode, VersionNumber);
            FContraAccountLedgerEntryDateExpression = (DateExpressionUnit.TContraAccountLedgerEntryDateExpression)ReadExpression(TaExpressionUnit.TExpressionType.etContraAccountLedgerEntryDate, AStatementNode, VersionNumber);
            FSizeSamplingExpression = (SizeSamplingExpressionUnit.TSizeSamplingExpression)ReadExpression(TaExpressionUnit.TExpressionType.etSizeSampling, AStatementNode, VersionNumber);
            FAuditSamplingExpression = (AuditSamplingExpressionUnit.TAuditSamplingExpression)ReadExpression(TaExpressionUnit.TExpressionType.etAuditSampling, AStatementNode, VersionNumber);
        }
        /// <summary>
        /// Writes the statement-type marker and then one Expression child for each expression that
        /// has content, in field order. Empty expressions leave nothing in the XML.
        /// </summary>
        public override void Write(Borland.Vcl.IXMLNode AStatementNode) {
            {
                base.Write(AStatementNode);
                XmlUnit.TXml.AddStringAttr(XmlUnit.TXml.k.fy, AStatementNode, "StatementType", "JournalEntry");
                if (FJournalIdExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FJournalIdExpression);
                }
                if (FJournalEntryIdExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FJournalEntryIdExpression);
                }
                if (FJournalEntryDateExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FJournalEntryDateExpression);
                }
                if (FJournalEntryTextExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FJournalEntryTextExpression);
                }
                if (FJournalEntryRegisteredDateExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FJournalEntryRegisteredDateExpression);
                }
                if (FJournalEntryTotalExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FJournalEntryTotalExpression);
                }
                if (FJournalEntryLedgerEntryCountExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FJournalEntryLedgerEntryCountExpression);
                }
                if (FJournalEntryRelationshipExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FJournalEntryRelationshipExpression);
                }
                if (FLedgerEntryAccountIdExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FLedgerEntryAccountIdExpression);
                }
                if (FLedgerEntryAmountExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FLedgerEntryAmountExpression);
                }
                if (FLedgerEntryTextExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FLedgerEntryTextExpression);
                }
                if (FLedgerEntryObjectExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FLedgerEntryObjectExpression);
                }
                if (FLedgerEntryDateExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FLedgerEntryDateExpression);
                }
                if (FSecondLedgerEntryAccountIdExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FSecondLedgerEntryAccountIdExpression);
                }
                if (FSecondLedgerEntryAmountExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FSecondLedgerEntryAmountExpression);
                }
                if (FSecondLedgerEntryTextExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FSecondLedgerEntryTextExpression);
                }
                if (FSecondLedgerEntryObjectExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FSecondLedgerEntryObjectExpression);
                }
                if (FSecondLedgerEntryDateExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FSecondLedgerEntryDateExpression);
                }
                // The flag matters only together with second-ledger-entry expressions, so it is
                // written only then.
                if (!NoSecondLedgerEntryExpressionsContainAnything()) {
                    XmlUnit.TXml.AddBoolAttr(XmlUnit.TXml.k.fy, AStatementNode, "SLEEShallBeFulfilled", FSecondLedgerEntryExpressionsShallBeFulfilled);
                }
                if (FLedgerEntryRelationshipExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FLedgerEntryRelationshipExpression);
                }
                if (FContraAccountLedgerEntryAmountExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FContraAccountLedgerEntryAmountExpression);
                }
                if (FContraAccountLedgerEntryTextExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FContraAccountLedgerEntryTextExpression);
                }
                if (FContraAccountLedgerEntryObjectExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FContraAccountLedgerEntryObjectExpression);
                }
                if (FContraAccountLedgerEntryDateExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FContraAccountLedgerEntryDateExpression);
                }
                if (FSizeSamplingExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FSizeSamplingExpression);
                }
                if (FAuditSamplingExpression.ContainsSomething()) {
                    WriteExpression(AStatementNode, FAuditSamplingExpression);
                }
            }
        }
        /// <summary>
        /// Returns true when any journal, journal-entry, ledger-entry, second-ledger-entry,
        /// ledger-entry-relationship or sampling expression has content. Execute uses it to choose
        /// between listing the expression texts and the single all-entries text. The integer i only
        /// carries the outcome of the test to the return.
        /// </summary>
        public override bool StatementContainsSomething() {
            int i = default;
            if (!FJournalIdExpression.ContainsSomething() && !FJournalEntryIdExpression.ContainsSomething() && !FJournalEntryDateExpression.ContainsSomething() && !FJournalEntryTextExpression.ContainsSomething() && !FJournalEntryRegisteredDateExpression.ContainsSomething() && !FJournalEntryTotalExpression.ContainsSomething() && !FJournalEntryLedgerEntryCountExpression.ContainsSomething() && !FJournalEntryRelationshipExpression.ContainsSomething() && !FLedgerEntryAccountIdExpression.ContainsSomething() && !FLedgerEntryAmountExpression.ContainsSomething() && !FLedgerEntryTextExpression.ContainsSomething() && !FLedgerEntryObjectExpression.ContainsSomething() && !FLedgerEntryDateExpression.ContainsSomething() && !FSecondLedgerEntryAccountIdExpression.ContainsSomething() && !FSecondLedgerEntryAmountExpression.ContainsSomething() && !FSecondLedgerEntryTextExpression.ContainsSomething() && !FSecondLedgerEntryObjectExpression.ContainsSomething() && !FSecondLedgerEntryDateExpression.ContainsSomething() && !FLedgerEntryRelationshipExpression.ContainsSomething() && !FSizeSamplingExpression.ContainsSomething() && !FAuditSamplingExpression.ContainsSomething()) {
                i = 0;
            } else {
                i = 1;
            }
            return 0 != i;
        }
        /// <summary>
        /// Returns the all-entries text for a statement with no content and an empty string
        /// otherwise, so the caller can add it without a check of its own.
        /// </summary>
        public override string StatementAsTextIfEmpty() {
            string __Result = default;
            if (!this.StatementContainsSomething()) {
                __Result = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAllJournalEntries;
            } else {
                __Result = "";
            }
            return __Result;
        }
        /// <summary>
        /// Sets up expressions for a special create-and-edit query. Account-id lists that are not
        /// supplied are replaced by temporary empty lists, and the finally block frees those. Lists
        /// supplied by the caller remain the caller's and are not freed here.
        /// </summary>
        public void SetStatementToSpecialCreateAndEditQueryStatement(TransactionAnalysisTypes.TSpecialCreateAndEditQuery ASpecialCreateAndEditQuery, AccountIdExpressionUnit.TAccountIdList ANewRMCOATAccountIds = default, AccountIdExpressionUnit.TAccountIdList AOldRMCOATAccountIds = default) {
            AccountIdExpressionUnit.TAccountIdList NewRMCOATAccountIds;
            AccountIdExpressionUnit.TAccountIdList OldRMCOATAccountIds;
            if (ANewRMCOATAccountIds != null) {
                NewRMCOATAccountIds = ANewRMCOATAccountIds;
            } else {
                NewRMCOATAccountIds = new AccountIdExpressionUnit.TAccountIdList();
            }
            if (AOldRMCOATAccountIds != null) {
                OldRMCOATAccountIds = AOldRMCOATAccountIds;
            } else {
                OldRMCOATAccountIds = new AccountIdExpressionUnit.TAccountIdList();
            }
            try {
                // The scaeqLedgerEntryAccountIdExpressionQuery value takes this branch. The
                // ledger-entry account-id expression receives the query kind and the lists exactly
                // as they were passed in. The audit-sampling expression receives the query kind.
                if ((TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqLedgerEntryAccountIdExpressionQuery <= ASpecialCreateAndEditQuery) && (ASpecialCreateAndEditQuery <= TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqLedgerEntryAccountIdExpressionQuery)) {
                    LedgerEntryAccountIdExpression.SetExpressionToSpecialCreateAndEditQueryExpression(ASpecialCreateAndEditQuery, ANewRMCOATAccountIds, AOldRMCOATAccountIds);
                    AuditSamplingExpression.SetExpressionToSpecialCreateAndEditQueryExpression(ASpecialCreateAndEditQuery);
                } else if (TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqLedgerEntryAccountIdExpressionQuery == ASpecialCreateAndEditQuery) {
                    LedgerEntryAccountIdExpression.SetExpressionToSpecialCreateAndEditQueryExpression(ASpecialCreateAndEditQuery, NewRMCOATAccountIds, OldRMCOATAccountIds);
                } else {
                    // Any other query kind fails a Trace.Assert with this message and leaves the
                    // expressions unchanged.
                    Trace.Assert(false, "Error in TJournalEntryStatement.SetStatementToSpecialCreateAndEditQueryStatement. Code for this special create and edit query type is missing.");
                }
            } finally {
                // Frees only the temporary lists: a null argument means the list was created
                // above.
                if (ANewRMCOATAccountIds == null) {
                    NewRMCOATAccountIds.Free();
                }
                if (AOldRMCOATAccountIds == null) {
                    OldRMCOATAccountIds.Free();
                }
            }
        }
        public bool GeneratesUnlockedRandomResult() {
            return false;
        }
        /// <summary>
        /// True when none of the five ledger-entry expressions and not the ledger-entry
        /// relationship expression has content. Execute passes the result to the print page, and
        /// CreateHitsList uses it for journal entries with a zero Count.
        /// </summary>
        public bool NoLedgerEntryExpressionsIncludingRelationshipExpressionContainAnything() {
            int i = default;
            if (FLedgerEntryAccountIdExpression.ContainsSomething() || FLedgerEntryAmountExpression.ContainsSomething() || FLedgerEntryTextExpression.ContainsSomething() || FLedgerEntryObjectExpression.ContainsSomething() || FLedgerEntryDateExpression.ContainsSomething() || FLedgerEntryRelationshipExpression.ContainsSomething()) {
                i = 0;
            } else {
                i = 1;
            }
            return 0 != i;
        }
        /// <summary>
        /// The same test as above without the relationship expression. An entry accepted through
        /// the contra-account path of the per-entry handler needs this to be true.
        /// </summary>
        public bool NoLedgerEntryExpressionsExcludingRelationshipExpressionContainAnything() {
            int i = default;
            if (FLedgerEntryAccountIdExpression.ContainsSomething() || FLedgerEntryAmountExpression.ContainsSomething() || FLedgerEntryTextExpression.ContainsSomething() || FLedgerEntryObjectExpression.ContainsSomething() || FLedgerEntryDateExpression.ContainsSomething()) {
                i = 0;
            } else {
                i = 1;
            }
            return 0 != i;
        }
        /// <summary>
        /// True when none of the five second-ledger-entry expressions has content. In that case the
        /// fulfilment flag is not used in matching, not written and not printed.
        /// </summary>
        public bool NoSecondLedgerEntryExpressionsContainAnything() {
            int i = default;
            if (FSecondLedgerEntryAccountIdExpression.ContainsSomething() || FSecondLedgerEntryAmountExpression.ContainsSomething() || FSecondLedgerEntryTextExpression.ContainsSomething() || FSecondLedgerEntryObjectExpression.ContainsSomething() || FSecondLedgerEntryDateExpression.ContainsSomething()) {
                i = 0;
            } else {
                i = 1;
            }
            return 0 != i;
        }
        /// <summary>
        /// Covers the four contra-account expressions; this group has no account-id expression.
        /// When the result is true, the per-entry handler accepts a primary without filtering its
        /// contra entries.
        /// </summary>
        public bool NoContraAccountLedgerEntryExpressionsContainAnything() {
            int i = default;
            if (FContraAccountLedgerEntryAmountExpression.ContainsSomething() || FContraAccountLedgerEntryTextExpression.ContainsSomething() || FContraAccountLedgerEntryObjectExpression.ContainsSomething() || FContraAccountLedgerEntryDateExpression.ContainsSomething()) {
                i = 0;
            } else {
                i = 1;
            }
            return 0 != i;
        }
        /// <summary>
        /// Returns an empty string when no second-ledger-entry expression has content. Otherwise it
        /// picks one of four texts by mode and by whether exactly one expression is active.
        /// </summary>
        public string WhetherSecondLedgerEntryExpressionsShallBeFulfilledAsText() {
            int NumberOfActiveExpressions;
            string __Result = default;
            if (NoSecondLedgerEntryExpressionsContainAnything()) {
                __Result = "";
            } else {
                // Example: with the account-id and date expressions set, the count is 2 and the
                // plural text for the current mode is chosen. With only the amount expression set,
                // the count is 1 and the singular text is chosen.
                NumberOfActiveExpressions = 0;
                if (FSecondLedgerEntryAccountIdExpression.ContainsSomething()) {
                    NumberOfActiveExpressions++;
                }
                if (FSecondLedgerEntryAmountExpression.ContainsSomething()) {
                    NumberOfActiveExpressions++;
                }
                if (FSecondLedgerEntryTextExpression.ContainsSomething()) {
                    NumberOfActiveExpressions++;
                }
                if (FSecondLedgerEntryObjectExpression.ContainsSomething()) {
                    NumberOfActiveExpressions++;
                }
                if (FSecondLedgerEntryDateExpression.ContainsSomething()) {
                    NumberOfActiveExpressions++;
                }
                if (NumberOfActiveExpressions == 1) {
                    if (FSecondLedgerEntryExpressionsShallBeFulfilled) {
                        __Result = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrSecondLedgerEntryExpressionsShallBeFulfilledSingular;
                    } else {
                        __Result = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrSecondLedgerEntryExpressionsShallNotBeFulfilledSingular;
                    }
                } else {
                    if (FSecondLedgerEntryExpressionsShallBeFulfilled) {
                        __Result = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrSecondLedgerEntryExpressionsShallBeFulfilledPlural;
                    } else {
                        __Result = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrSecondLedgerEntryExpressionsShallNotBeFulfilledPlural;
                    }
                }
            }
            return __Result;
        }
        /// <summary>
        /// Combines four chart-of-accounts answers in pairs: the journal-entry relationship with
        /// the ledger-entry account id, that result with the second-ledger-entry account id, and
        /// that result with the ledger-entry relationship. At each step equal values stay as they
        /// are, New with Both gives New, Old with Both gives Old, and every other pair gives None.
        /// So New with Old, or None with anything other than None, ends in None.
        /// </summary>
        public override TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith ChartOfAccountsTypesStatementCanBeUsedWith() {
            TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith __Result = default;
            TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith FAcoEcbuw;
            TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith FLEAcoEcbuw;
            TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith FSecLEAcoEcbuw;
            TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith FLERelExprLEAcoEcbuw;
            TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith TmpTaChartOfAccountsTypesExpressionCanBeUsedWith1;
            FAcoEcbuw = FJournalEntryRelationshipExpression.ChartOfAccountsTypesExpressionCanBeUsedWith();
            FLEAcoEcbuw = FLedgerEntryAccountIdExpression.ChartOfAccountsTypesExpressionCanBeUsedWith();
            // Example: Both with New gives New, New with Old gives None, and Both with Both stays
            // Both.
            if ((FAcoEcbuw == FLEAcoEcbuw)) {
                TmpTaChartOfAccountsTypesExpressionCanBeUsedWith1 = FAcoEcbuw;
            } else if ((TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew == FAcoEcbuw && TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth == FLEAcoEcbuw) || (TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth == FAcoEcbuw && TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew == FLEAcoEcbuw)) {
                TmpTaChartOfAccountsTypesExpressionCanBeUsedWith1 = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew;
            } else if ((TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld == FAcoEcbuw && TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth == FLEAcoEcbuw) || (TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth == FAcoEcbuw && TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld == FLEAcoEcbuw)) {
                TmpTaChartOfAccountsTypesExpressionCanBeUsedWith1 = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld;
            } else {
                TmpTaChartOfAccountsTypesExpressionCanBeUsedWith1 = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNone;
            }
            FSecLEAcoEcbuw = FSecondLedgerEntryAccountIdExpression.ChartOfAccountsTypesExpressionCanBeUsedWith();
            
            TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith TmpTaChartOfAccountsTypesExpressionCanBeUsedWith2;
            // The same rule, applied to the first result and the second-ledger-entry account-id
            // answer. Example: New from the first step with Both here stays New.
            if ((TmpTaChartOfAccountsTypesExpressionCanBeUsedWith1 == FSecLEAcoEcbuw)) {
                TmpTaChartOfAccountsTypesExpressionCanBeUsedWith2 = TmpTaChartOfAccountsTypesExpressionCanBeUsedWith1;
            } else if ((TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew == TmpTaChartOfAccountsTypesExpressionCanBeUsedWith1 && TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth == FSecLEAcoEcbuw) || (TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth == TmpTaChartOfAccountsTypesExpressionCanBeUsedWith1 && TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew == FSecLEAcoEcbuw)) {
                TmpTaChartOfAccountsTypesExpressionCanBeUsedWith2 = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew;
            } else if ((TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld == TmpTaChartOfAccountsTypesExpressionCanBeUsedWith1 && TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth == FSecLEAcoEcbuw) || (TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth == TmpTaChartOfAccountsTypesExpressionCanBeUsedWith1 && TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld == FSecLEAcoEcbuw)) {
                TmpTaChartOfAccountsTypesExpressionCanBeUsedWith2 = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld;
            } else {
                TmpTaChartOfAccountsTypesExpressionCanBeUsedWith2 = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNone;
            }
            FLERelExprLEAcoEcbuw = FLedgerEntryRelationshipExpression.ChartOfAccountsTypesExpressionCanBeUsedWith();
            
            // The final step of the same rule. When both sides agree, the expression-level value
            // maps to the statement-level value of the same name, and anything else in the switch
            // gives None. Example: New from the earlier steps with Both from the relationship
            // expression yields coatscbuwNew.
            if ((TmpTaChartOfAccountsTypesExpressionCanBeUsedWith2 == FLERelExprLEAcoEcbuw)) {
                switch (TmpTaChartOfAccountsTypesExpressionCanBeUsedWith2) {
                    case TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld:
                        __Result = TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwOld;
                        break ;
                    case TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew:
                        __Result = TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwNew;
                        break ;
                    case TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth:
                        __Result = TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwBoth;
                        break ;
                    default:
                        __Result = TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwNone;
                        break ;
                }
            } else if ((TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew == TmpTaChartOfAccountsTypesExpressionCanBeUsedWith2 && TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth == FLERelExprLEAcoEcbuw) || (TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth == TmpTaChartOfAccountsTypesExpressionCanBeUsedWith2 && TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew == FLERelExprLEAcoEcbuw)) {
                __Result = TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwNew;
            } else if ((TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld == TmpTaChartOfAccountsTypesExpressionCanBeUsedWith2 && TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth == FLERelExprLEAcoEcbuw) || (TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth == TmpTaChartOfAccountsTypesExpressionCanBeUsedWith2 && TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld == FLERelExprLEAcoEcbuw)) {
                __Result = TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwOld;
            } else {
                __Result = TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwNone;
            }
            return __Result;
        }
        /// <summary>
        /// Each expression property below only reads or replaces its backing field and does not
        /// free the previous object. Dispose and Read later free whatever object the field holds at
        /// that time, so an assigned expression passes into the statement's ownership.
        /// Browsable(false) hides these properties from design-time property editors.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public JournalIdExpressionUnit.TJournalIdExpression JournalIdExpression {
            get {
                return FJournalIdExpression;
            }
            set {
                FJournalIdExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public JournalEntryIdExpressionUnit.TJournalEntryIdExpression JournalEntryIdExpression {
            get {
                return FJournalEntryIdExpression;
            }
            set {
                FJournalEntryIdExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public DateExpressionUnit.TJournalEntryDateExpression JournalEntryDateExpression {
            get {
                return FJournalEntryDateExpression;
            }
            set {
                FJournalEntryDateExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public TextExpressionUnit.TJournalEntryTextExpression JournalEntryTextExpression {
            get {
                return FJournalEntryTextExpression;
            }
            set {
                FJournalEntryTextExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public DateExpressionUnit.TJournalEntryRegisteredDateExpression JournalEntryRegisteredDateExpression {
            get {
                return FJournalEntryRegisteredDateExpression;
            }
            set {
                FJournalEntryRegisteredDateExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public JournalEntryTotalExpressionUnit.TJournalEntryTotalExpression JournalEntryTotalExpression {
            get {
                return FJournalEntryTotalExpression;
            }
            set {
                FJournalEntryTotalExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public CountExpressionUnit.TJournalEntryLedgerEntryCountExpression JournalEntryLedgerEntryCountExpression {
            get {
                return FJournalEntryLedgerEntryCountExpression;
            }
            set {
                FJournalEntryLedgerEntryCountExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public JournalEntryRelationshipExpressionUnit.TJournalEntryRelationshipExpression JournalEntryRelationshipExpression {
            get {
                return FJournalEntryRelationshipExpression;
            }
            set {
                FJournalEntryRelationshipExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public AccountIdExpressionUnit.TLedgerEntryAccountIdExpression LedgerEntryAccountIdExpression {
            get {
                return FLedgerEntryAccountIdExpression;
            }
            set {
                FLedgerEntryAccountIdExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public AmountExpressionUnit.TLedgerEntryAmountExpression LedgerEntryAmountExpression {
            get {
                return FLedgerEntryAmountExpression;
            }
            set {
                FLedgerEntryAmountExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public TextExpressionUnit.TLedgerEntryTextExpression LedgerEntryTextExpression {
            get {
                return FLedgerEntryTextExpression;
            }
            set {
                FLedgerEntryTextExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public SieObjectExpressionUnit.TLedgerEntryObjectExpression LedgerEntryObjectExpression {
            get {
                return FLedgerEntryObjectExpression;
            }
            set {
                FLedgerEntryObjectExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public DateExpressionUnit.TLedgerEntryDateExpression LedgerEntryDateExpression {
            get {
                return FLedgerEntryDateExpression;
            }
            set {
                FLedgerEntryDateExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public AccountIdExpressionUnit.TSecondLedgerEntryAccountIdExpression SecondLedgerEntryAccountIdExpression {
            get {
                return FSecondLedgerEntryAccountIdExpression;
            }
            set {
                FSecondLedgerEntryAccountIdExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public AmountExpressionUnit.TSecondLedgerEntryAmountExpression SecondLedgerEntryAmountExpression {
            get {
                return FSecondLedgerEntryAmountExpression;
            }
            set {
                FSecondLedgerEntryAmountExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public TextExpressionUnit.TSecondLedgerEntryTextExpression SecondLedgerEntryTextExpression {
            get {
                return FSecondLedgerEntryTextExpression;
            }
            set {
                FSecondLedgerEntryTextExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public SieObjectExpressionUnit.TSecondLedgerEntryObjectExpression SecondLedgerEntryObjectExpression {
            get {
                return FSecondLedgerEntryObjectExpression;
            }
            set {
                FSecondLedgerEntryObjectExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public DateExpressionUnit.TSecondLedgerEntryDateExpression SecondLedgerEntryDateExpression {
            get {
                return FSecondLedgerEntryDateExpression;
            }
            set {
                FSecondLedgerEntryDateExpression = value;
            }
        }
        /// <summary>
        /// Setting this changes matching only when second-ledger-entry expressions have content.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool SecondLedgerEntryExpressionsShallBeFulfilled {
            get {
                return FSecondLedgerEntryExpressionsShallBeFulfilled;
            }
            set {
                FSecondLedgerEntryExpressionsShallBeFulfilled = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public LedgerEntryRelationshipExpressionUnit.TLedgerEntryRelationshipExpression LedgerEntryRelationshipExpression {
            get {
                return FLedgerEntryRelationshipExpression;
            }
            set {
                FLedgerEntryRelationshipExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public AmountExpressionUnit.TContraAccountLedgerEntryAmountExpression ContraAccountLedgerEntryAmountExpression {
            get {
                return FContraAccountLedgerEntryAmountExpression;
            }
            set {
                FContraAccountLedgerEntryAmountExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public TextExpressionUnit.TContraAccountLedgerEntryTextExpression ContraAccountLedgerEntryTextExpression {
            get {
                return FContraAccountLedgerEntryTextExpression;
            }
            set {
                FContraAccountLedgerEntryTextExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public SieObjectExpressionUnit.TContraAccountLedgerEntryObjectExpression ContraAccountLedgerEntryObjectExpression {
            get {
                return FContraAccountLedgerEntryObjectExpression;
            }
            set {
                FContraAccountLedgerEntryObjectExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public DateExpressionUnit.TContraAccountLedgerEntryDateExpression ContraAccountLedgerEntryDateExpression {
            get {
                return FContraAccountLedgerEntryDateExpression;
            }
            set {
                FContraAccountLedgerEntryDateExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public SizeSamplingExpressionUnit.TSizeSamplingExpression SizeSamplingExpression {
            get {
                return FSizeSamplingExpression;
            }
            set {
                FSizeSamplingExpression = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public AuditSamplingExpressionUnit.TAuditSamplingExpression AuditSamplingExpression {
            get {
                return FAuditSamplingExpression;
            }
            set {
                FAuditSamplingExpression = value;
            }
        }
        /// <summary>
        /// Appends Error to ErrMsg on a new line unless Error, after Trim, is null or empty.
        /// Example: ErrMsg "A" and Error "B" give "A\r\nB", an empty ErrMsg simply takes "B", and
        /// Error "  " leaves ErrMsg unchanged. The untrimmed Error is the value that is appended.
        /// </summary>
        private static void AppendItemIfNotEmpty(ref string ErrMsg, string Error) {
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Error))) {
                if (!string.IsNullOrEmpty(ErrMsg)) {
                    ErrMsg = string.Concat(ErrMsg, "\r\n", Error);
                } else {
                    ErrMsg = Error;
                }
            }
        }
        /// <summary>
        /// Each expression writes its own content into a new child element named Expression under
        /// the statement node.
        /// </summary>
        private static void WriteExpression(Borland.Vcl.IXMLNode AStatementNode, TaExpressionUnit.TTaExpression Expression) {
            Expression.Write(AStatementNode.AddChild("Expression", -1));
        }
    }
}
