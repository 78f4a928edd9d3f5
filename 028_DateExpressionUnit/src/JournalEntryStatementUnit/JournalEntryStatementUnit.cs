/*
 * Prints a journal entry statement result as a tabular report. TJournalEntryPrnPage is the report
 * object the base reporting class drives, and it forwards Header and Body to
 * TJournalEntryPrnPageHelpClass. The helper holds the result list, the layout options and column
 * positions computed once in its constructor. Header prints bold column captions over a gray bar.
 * Body walks the result items and prints either a block per journal entry with a total row
 * (grouped layout) or one flat row per ledger entry. Items sharing a group id are kept on one page
 * and set apart by a ruled gap.
 */
using System;
using TransactionAnalysisTypes;
using ReportTypesUnit;
using SortedObjectListUnit;
using Borland.Vcl;
using Borland.Delphi.Classes;
using JournalEntryTestUnit;
using TransactionAnalysisStrings;
using SelvoLia;
using FrameTypesUnit;
using FormatListUnit;
using TaBaseReportUnit;
using Borland.Delphi.SysUtils;
using Borland.Delphi;
using Borland.Vcl.Classes;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Types;
using Borland.Vcl.SysUtils;
using Borland.Vcl.StrUtils;
using Borland.Vcl.Graphics;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.StrUtils;
using static TransactionAnalysisStrings.Units.TransactionAnalysisStrings;

namespace JournalEntryStatementUnit
{
    /// <summary>
    /// Report page whose content comes from HelpClass; every layout option and the result list go
    /// to the helper, and the base report receives only app data, execute options, name and
    /// comment.
    /// </summary>
    class TJournalEntryPrnPage : TaBaseReportUnit.TTaBaseReport
    {
        internal TJournalEntryPrnPageHelpClass HelpClass;
        public TJournalEntryPrnPage(TaStatementUnit.ITaNotifyApp AppData,
            TaStatementUnit.TTaStatementExecuteOptions ExecuteOptions, string aIndex,
             bool aCallInitPrint,
             SortedObjectListUnit.TSortedObjectList AJournalEntryStatementResult,
             bool ANoLedgerEntryExpressionsIncludingRelationshipExpressionContainAnything,
             bool ANoSecondLedgerEntryExpressionsContainAnything,
            TransactionAnalysisTypes.TReportContentsType AReportContentsType,
            TransactionAnalysisTypes.TReportLayoutType AReportLayoutType,
          bool ADebitAndCreditSeparated,
          string ReportName, string AReportComment)
            : base(AppData,
            ExecuteOptions, ReportName, AReportComment)
        {
            HelpClass = new TJournalEntryPrnPageHelpClass(this,
                AJournalEntryStatementResult,
                ANoLedgerEntryExpressionsIncludingRelationshipExpressionContainAnything,
               ANoSecondLedgerEntryExpressionsContainAnything,
                AReportContentsType,
                AReportLayoutType,
                ADebitAndCreditSeparated);

        }
        /// <summary>
        /// Frees the helper before the base report is destroyed; the Disposed_ flag makes any later
        /// call do nothing.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                HelpClass.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// The base header is printed first and the column captions after it.
        /// </summary>
        public override void Header(int aPage)
        {
            base.Header(aPage);
            HelpClass.Header(aPage);
        }
        /// <summary>
        /// The journal rows are printed before the base body runs.
        /// </summary>
        public override void Body()
        {
            HelpClass.Body();
            base.Body();
        }
    }

    [TUnitName("JournalEntryStatementUnit")]
    public class TJournalEntryPrnPageHelpClass : IDisposable
    {
        /// <summary>
        /// Report that all text, numbers and rows go to; its right margin also places the
        /// right-hand columns.
        /// </summary>
        internal TaBaseReportUnit.TTaBaseReport PrnPage;
        /// <summary>
        /// Result items, each carrying a journal entry, a group id and the ledger entry collections
        /// used to filter and mark rows. This helper owns the list and frees it in Dispose.
        /// </summary>
        internal SortedObjectListUnit.TSortedObjectList JournalEntryStatementResult;
        /// <summary>
        /// Column x positions used by Header and Body: Tab1 date, Tab2 right edge of the account
        /// id, Tab4 text or account name, Tab5 debit, Tab6 credit or net amount, Tab7 ledger entry
        /// text.
        /// </summary>
        internal int Tab1;
        internal int Tab2;
        internal int Tab3;
        internal int Tab4;
        internal int Tab5;
        internal int Tab6;
        internal int Tab7;
        internal TransactionAnalysisTypes.TReportContentsType FReportContentsType;
        internal TransactionAnalysisTypes.TReportLayoutType FReportLayoutType;
        internal bool FDebitAndCreditSeparated;
        /// <summary>
        /// When true, being in the searched ledger entry collection no longer makes a row bold in
        /// the grouped layout; the relationship and sampling collections still do.
        /// </summary>
        internal bool FNoLedgerEntryExpressionsIncludingRelationshipExpressionContainAnything;
        internal bool FNoSecondLedgerEntryExpressionsContainAnything;
        /// <summary>
        /// Guards Dispose so the result list is freed at most once.
        /// </summary>
        protected internal bool Disposed_ = false;

        public TJournalEntryPrnPageHelpClass(TaBaseReportUnit.TTaBaseReport APrnPage, SortedObjectListUnit.TSortedObjectList AJournalEntryStatementResult,
             bool ANoLedgerEntryExpressionsIncludingRelationshipExpressionContainAnything,
               bool ANoSecondLedgerEntryExpressionsContainAnything,
               TransactionAnalysisTypes.TReportContentsType AReportContentsType,
            TransactionAnalysisTypes.TReportLayoutType AReportLayoutType,
          bool ADebitAndCreditSeparated)
        {
            PrnPage = APrnPage;
            JournalEntryStatementResult = AJournalEntryStatementResult;
            // Left columns are measured from the left edge and right columns from the right
            // margin, so the amounts stay at the right on any page width. With a right margin of
            // 180: Tab7 = 155, Tab6 = 152, Tab5 = 130, while Tab1 = 24, Tab2 = Tab3 = 56 and Tab4
            // = 59.
            Tab1 = 24;
            Tab2 = Tab1 + 20 + 12;
            Tab3 = Tab2;
            Tab4 = Tab3 + 3;
            Tab7 = PrnPage.GlueToRightMargin() - 25;
            Tab6 = Tab7 - 3;
            Tab5 = Tab6 - 22;
            FReportContentsType = AReportContentsType;
            FReportLayoutType = AReportLayoutType;
            FDebitAndCreditSeparated = ADebitAndCreditSeparated;
            FNoLedgerEntryExpressionsIncludingRelationshipExpressionContainAnything = ANoLedgerEntryExpressionsIncludingRelationshipExpressionContainAnything;
            FNoSecondLedgerEntryExpressionsContainAnything = ANoSecondLedgerEntryExpressionsContainAnything;
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // The list passed to the constructor is owned here, so callers must not free it as
                // well.
                JournalEntryStatementResult.Free();
                Disposed_ = true;
            }
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        /// <summary>
        /// An empty result prints no caption row at all. Captions use the same alignment as the
        /// data below them. The Tab4 caption depends on the layout, and the amount captions depend
        /// on whether debit and credit get separate columns.
        /// </summary>
        public void Header(int aPage)
        {
            if (JournalEntryStatementResult.Count != 0)
            {
                PrnPage.TextPrint(cMessageStr237, 0, "BM", TTabAlignment.taLeftJustify);
                PrnPage.TextPrint(cMessageStr410, Tab1, "BM", TTabAlignment.taLeftJustify);
                PrnPage.TextPrint(cMessageStr36, Tab2, "BM", TTabAlignment.taRightJustify);
                if (FReportLayoutType == TransactionAnalysisTypes.TReportLayoutType.jesrltGrouped)
                {
                    PrnPage.TextPrint(cMessageStr240, Tab4, "BM", TTabAlignment.taLeftJustify);
                } else
                {
                    PrnPage.TextPrint(cMessageStr239, Tab4, "BM", TTabAlignment.taLeftJustify);
                }
                if (FDebitAndCreditSeparated)
                {
                    PrnPage.TextPrint(cMessageStr215, Tab5, "BM", TTabAlignment.taRightJustify);
                    PrnPage.TextPrint(cMessageStr216, Tab6, "BM", TTabAlignment.taRightJustify);
                } else
                {
                    PrnPage.TextPrint(cMessageStr300, Tab6, "BM", TTabAlignment.taRightJustify);
                }
                PrnPage.TextPrint(cMessageStr279, Tab7, "BM", TTabAlignment.taLeftJustify);

                // Closes the caption row with a one-column frame at gray level 30, unlike the 10
                // used for each journal entry heading in Body; the frame is freed once NewRow has
                // used it.
                SelvoLia.TCyveviaRowFrame DetailRows = new SelvoLia.TCyveviaRowFrame();
                try
                {
                    DetailRows.Columns = 1;
                    DetailRows[0].GrayBackground = 30;
                    PrnPage.NewRow(DetailRows);
                }
                finally
                {
                    DetailRows.Free();
                }

            }
        }
        /// <summary>
        /// For each result item, picks the ledger entries to show (only the searched ones or the
        /// whole journal entry) and prints them. The grouped layout prints a bold heading row, one
        /// row per ledger entry and a bold total row. The flat layout repeats the journal id, date
        /// and journal entry text on every ledger entry row.
        /// </summary>
        public void Body()
        {
            JournalEntryTestUnit.TTaLedgerEntry LedgerEntry;
            JournalEntryTestUnit.TTaJournalEntry JournalEntry;
            JournalEntryTestUnit.TTaLedgerEntryList JournalLedgerEntryList;
            SelvoLia.TCyveviaRowFrame DetailRows;
            SelvoLia.TCyveviaRowFrame LineRows;
            bool IsGrouped;

            // Top-border row frame reused for every separator line between groups; freed at the
            // end of Body.
            LineRows = new SelvoLia.TCyveviaRowFrame();
            {
                LineRows[0].Borders = TBorderSet.bsTop;
            }
            // Two-decimal number format shared by every amount cell; freed at the end of Body.
            FormatListUnit.TFormatFloat Nmbr2 = new FormatListUnit.TFormatFloat(
                CyveviaFormattingUnit.TShowZero.szNever,
                CyveviaFormattingUnit.TShowThousandOptions.stoDefault, "",
                false, CyveviaFormattingUnit.TDecimalSeparator.dsDefault
                , 2, 2);
            // Grouping is decided from the first item alone: a non-zero group id there makes the
            // whole result grouped. For an empty result the Count test is false, so index 0 is
            // never read.
            IsGrouped = ((JournalEntryStatementResult.Count > 0) && ((JournalEntryStatementResult[0] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntryGroupIdJ != 0));
            for (int JournalEntryStatementResultIndex = 0, _to = JournalEntryStatementResult.Count - 1, _step = 1; JournalEntryStatementResultIndex <= _to; JournalEntryStatementResultIndex += _step)
            {
                JournalEntry = (JournalEntryStatementResult[JournalEntryStatementResultIndex] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntry;
                if (FReportContentsType == TransactionAnalysisTypes.TReportContentsType.jesrctOnlySearchedLedgerEntries)
                {
                    // Only searched entries: the item's own collection is used instead of the
                    // journal entry's full ledger list.
                    JournalLedgerEntryList = (JournalEntryStatementResult[JournalEntryStatementResultIndex] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection;
                } else
                {
                    JournalLedgerEntryList = JournalEntry.LedgerEntryList;
                }
                // Page-break guards nest. A group guard opens on a group's first item and closes
                // on its last. Inside it, each grouped-layout entry with fewer than 40 ledger
                // entries gets its own guard, and longer entries may break across pages.
                if ((IsGrouped && (IsNewGroupInJournalEntryStatementResult(JournalEntryStatementResultIndex))))
                {
                    PrnPage.NoPgBreakBegin();
                }
                if ((FReportLayoutType == TransactionAnalysisTypes.TReportLayoutType.jesrltGrouped) && (JournalLedgerEntryList.Count < 40))
                {
                    PrnPage.NoPgBreakBegin();
                }
                if (FReportLayoutType == TransactionAnalysisTypes.TReportLayoutType.jesrltGrouped)
                {
                    // The journal id and its trailing space are dropped when the id is empty: ids
                    // A and 17 give "A 17", and an empty journal id gives "17".
                    PrnPage.TextPrint(Trim(((string.IsNullOrEmpty(JournalEntry.ParentJournal.JournalId)) ? "" : (JournalEntry.ParentJournal.JournalId + " ")) + JournalEntry.JournalEntryId), 0, "BM", TTabAlignment.taLeftJustify);
                    PrnPage.TextPrint((DateToStr(JournalEntry.JournalEntryDate)), Tab1, "BM", TTabAlignment.taLeftJustify);
                    PrnPage.TextPrint(EmptyStr, Tab2, "NM", TTabAlignment.taLeftJustify);
                    // The journal entry text may use the width from Tab4 to the right margin.
                    PrnPage.TextPrint((JournalEntry.JournalEntryText), Tab4, "BM", TTabAlignment.taLeftJustify, PrnPage.GlueToRightMargin() - Tab4);

                    DetailRows = new SelvoLia.TCyveviaRowFrame();
                    try
                    {
                        DetailRows.Columns = 1;
                        DetailRows[0].GrayBackground = 10;
                        PrnPage.NewRow(DetailRows);
                    }
                    finally
                    {
                        DetailRows.Free();
                    }
                }
                for (int LEDGERINDEX = 0, _to1 = JournalLedgerEntryList.Count - 1, _step1 = 1; LEDGERINDEX <= _to1; LEDGERINDEX += _step1)
                {
                    LedgerEntry = JournalLedgerEntryList[LEDGERINDEX];
                    if (FReportLayoutType == TransactionAnalysisTypes.TReportLayoutType.jesrltGrouped)
                    {
                        PrnPage.TextPrint(EmptyStr, 0, "NM", TTabAlignment.taLeftJustify);
                        PrnPage.TextPrint(EmptyStr, Tab1, "NM", TTabAlignment.taLeftJustify);
                        // A row is bold (BM) only when the whole journal entry is shown and the
                        // ledger entry matched: it is in the searched collection (unless the
                        // no-expressions flag is set) or in the relationship, size sampling or
                        // audit sampling collection. In the only-searched mode every row shown is
                        // a match, so none is bolded.
                        bool isMarked = (FReportContentsType != TransactionAnalysisTypes.TReportContentsType.jesrctOnlySearchedLedgerEntries) && ((!FNoLedgerEntryExpressionsIncludingRelationshipExpressionContainAnything && ((JournalEntryStatementResult[JournalEntryStatementResultIndex] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.IndexOf(LedgerEntry) != -1)) || ((JournalEntryStatementResult[JournalEntryStatementResultIndex] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntryRelationshipExpressionLedgerEntryCollection.IndexOf(LedgerEntry) != -1) || ((JournalEntryStatementResult[JournalEntryStatementResultIndex] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).SizeSamplingExpressionLedgerEntryCollection.IndexOf(LedgerEntry) != -1) || ((JournalEntryStatementResult[JournalEntryStatementResultIndex] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).AuditSamplingExpressionLedgerEntryCollection.IndexOf(LedgerEntry) != -1));
                        string fstyle = IfThen(isMarked, "BM", "NM");
                        PrnPage.TextPrint(LedgerEntry.Account.AccountId, Tab2, fstyle, TTabAlignment.taRightJustify);
                        if (FDebitAndCreditSeparated)
                        {
                            // The account name width stops 24 units before the first amount
                            // column: with Tab4 = 59 and Tab5 = 130 it is 130 - 22 - 59 - 2 = 47.
                            PrnPage.TextPrint(LedgerEntry.Account.AccountName, Tab4, "NM", TTabAlignment.taLeftJustify, Tab5 - 22 - Tab4 - 2);
                        } else
                        {
                            PrnPage.TextPrint(LedgerEntry.Account.AccountName, Tab4, "NM", TTabAlignment.taLeftJustify, Tab6 - 22 - Tab4 - 2);
                        }
                        if (FDebitAndCreditSeparated)
                        {
                            // Zero and positive amounts go in the debit column with an empty
                            // credit cell. Negative amounts go in the credit column as their
                            // absolute value, so -150 prints as 150.00 at Tab6.
                            if (LedgerEntry.Amount >= 0)
                            {
                                PrnPage.NumberPrint((double)LedgerEntry.Amount, Tab5, fstyle, TTabAlignment.taRightJustify, Nmbr2);
                                PrnPage.TextPrint(EmptyStr, Tab6, "NM", TTabAlignment.taLeftJustify);
                            } else
                            {
                                PrnPage.TextPrint(EmptyStr, Tab5, "NM", TTabAlignment.taLeftJustify);
                                PrnPage.NumberPrint(Math.Abs((double)LedgerEntry.Amount), Tab6, fstyle, TTabAlignment.taRightJustify, Nmbr2);
                            }
                        } else
                        {
                            // With a single amount column the signed amount is printed, so credits
                            // keep their minus sign.
                            PrnPage.NumberPrint((double)LedgerEntry.Amount, Tab6, fstyle, TTabAlignment.taRightJustify, Nmbr2);
                        }
                        PrnPage.TextPrint(LedgerEntry.LedgerEntryText, Tab7, "NM", TTabAlignment.taLeftJustify, PrnPage.GlueToRightMargin() - Tab7);
                        PrnPage.NewRow();
                    } else
                    {
                        // Flat layout: every ledger entry row repeats the journal id, entry id and
                        // date, and shows the journal entry text where the grouped layout shows
                        // the account name. No row is bolded here.
                        PrnPage.TextPrint(Trim(((string.IsNullOrEmpty(JournalEntry.ParentJournal.JournalId)) ? "" : (JournalEntry.ParentJournal.JournalId + " ")) + JournalEntry.JournalEntryId), 0, "NM", TTabAlignment.taLeftJustify);
                        PrnPage.TextPrint((DateToStr(JournalEntry.JournalEntryDate)), Tab1, "NM", TTabAlignment.taLeftJustify);
                        PrnPage.TextPrint(LedgerEntry.Account.AccountId, Tab2, "NM", TTabAlignment.taRightJustify);

                        if (FDebitAndCreditSeparated)
                        {
                            PrnPage.TextPrint(JournalEntry.JournalEntryText, Tab4, "NM", TTabAlignment.taLeftJustify, Tab5 - 22 - Tab4 - 2);
                        } else
                        {
                            PrnPage.TextPrint(JournalEntry.JournalEntryText, Tab4, "NM", TTabAlignment.taLeftJustify, Tab6 - 22 - Tab4 - 2);
                        }
                        if (FDebitAndCreditSeparated)
                        {
                            if (LedgerEntry.Amount >= 0)
                            {
                                PrnPage.NumberPrint((double)LedgerEntry.Amount, Tab5, "NM", TTabAlignment.taRightJustify, Nmbr2);
                                PrnPage.TextPrint(EmptyStr, Tab6, "NM", TTabAlignment.taLeftJustify);
                            } else
                            {
                                PrnPage.TextPrint(EmptyStr, Tab5, "NM", TTabAlignment.taLeftJustify);
                                PrnPage.NumberPrint(Math.Abs((double)LedgerEntry.Amount), Tab6, "NM", TTabAlignment.taRightJustify, Nmbr2);
                            }
                        } else
                        {
                            PrnPage.NumberPrint((double)LedgerEntry.Amount, Tab6, "NM", TTabAlignment.taRightJustify, Nmbr2);
                        }
                        PrnPage.TextPrint(LedgerEntry.LedgerEntryText, Tab7, "NM", TTabAlignment.taLeftJustify, PrnPage.GlueToRightMargin() - Tab7);
                        PrnPage.NewRow();
                    }
                }
                // Total row for the grouped layout: separate debit and credit sums, or their
                // difference as one net figure (debit 500 and credit 200 give 300.00). An empty
                // spacer row follows.
                if (FReportLayoutType == TransactionAnalysisTypes.TReportLayoutType.jesrltGrouped)
                {
                    PrnPage.TextPrint(EmptyStr, 0, "NM", TTabAlignment.taLeftJustify);
                    PrnPage.TextPrint(EmptyStr, Tab1, "NM", TTabAlignment.taLeftJustify);
                    PrnPage.TextPrint(EmptyStr, Tab2, "NM", TTabAlignment.taLeftJustify);
                    PrnPage.TextPrint(EmptyStr, Tab4, "NM", TTabAlignment.taLeftJustify);
                    if (FDebitAndCreditSeparated)
                    {
                        PrnPage.NumberPrint((double)JournalEntry.GetSumDebit(), Tab5, "BM", TTabAlignment.taRightJustify, Nmbr2);
                        PrnPage.NumberPrint((double)JournalEntry.GetSumCredit(), Tab6, "BM", TTabAlignment.taRightJustify, Nmbr2);
                    } else
                    {
                        PrnPage.NumberPrint((double)(JournalEntry.GetSumDebit() - JournalEntry.GetSumCredit()), Tab6, "BM", TTabAlignment.taRightJustify, Nmbr2);
                    }
                    PrnPage.NewRow();
                    PrnPage.TextPrint(EmptyStr, 0, "NM", TTabAlignment.taLeftJustify);
                    PrnPage.NewRow();
                }

                // A separator is drawn only between two groups, never after the last item. The
                // flat layout adds 3 points of space and then a 6-point ruled row; the grouped
                // layout adds one 12-point ruled row.
                if ((IsGrouped && (IsFollowedByNextGroupInJournalEntryStatementResult(JournalEntryStatementResultIndex))))
                {
                    if (FReportLayoutType == TransactionAnalysisTypes.TReportLayoutType.jesrltNotGrouped)
                    {
                        PrnPage.NewRow(TRowSpacing.rsUserDefinedPoints, 3, null);
                    }
                    if (FReportLayoutType == TransactionAnalysisTypes.TReportLayoutType.jesrltGrouped)
                    {
                        PrnPage.NewRow(TRowSpacing.rsUserDefinedPoints, 12, LineRows);
                    } else
                    {
                        PrnPage.NewRow(TRowSpacing.rsUserDefinedPoints, 6, LineRows);
                    }
                }
                // Guards close in reverse order of opening: the entry guard first, then the group
                // guard on the group's last item.
                if ((FReportLayoutType == TransactionAnalysisTypes.TReportLayoutType.jesrltGrouped) && (JournalLedgerEntryList.Count < 40))
                {
                    PrnPage.NoPgBreakEnd();
                }
                if (IsGrouped && (IsLastGroupInJournalEntryStatementResult(JournalEntryStatementResultIndex)))
                {
                    PrnPage.NoPgBreakEnd();
                }
            }

            // An empty result prints only a single empty cell at the left edge.
            if ((JournalEntryStatementResult.Count == 0))
            {
                PrnPage.TextPrint(EmptyStr, 0, "NM", TTabAlignment.taLeftJustify);
            }
            LineRows.Free();
            Nmbr2.Free();

            // Compares the group id with the previous item; index 0 always starts a group.
            bool IsNewGroupInJournalEntryStatementResult(int IndexItem)
            {
                bool result;
                if (IndexItem == 0)
                {
                    result = true;
                } else
                {
                    result = ((JournalEntryStatementResult[IndexItem] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntryGroupIdJ != (JournalEntryStatementResult[IndexItem - 1] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntryGroupIdJ);
                }
                return result;
            }

            // The last index always ends a group, so a group guard opened in the loop is always
            // closed.
            bool IsLastGroupInJournalEntryStatementResult(int IndexItem)
            {
                bool result;
                if (IndexItem == JournalEntryStatementResult.Count - 1)
                {
                    result = true;
                } else
                {
                    result = ((JournalEntryStatementResult[IndexItem] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntryGroupIdJ != (JournalEntryStatementResult[IndexItem + 1] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntryGroupIdJ);
                }
                return result;
            }

            // Unlike IsLastGroupInJournalEntryStatementResult, returns false for the last item, so
            // no separator follows the final group.
            bool IsFollowedByNextGroupInJournalEntryStatementResult(int IndexItem)
            {
                bool result;
                if (IndexItem == JournalEntryStatementResult.Count - 1)
                {
                    result = false;
                } else
                {
                    result = ((JournalEntryStatementResult[IndexItem] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntryGroupIdJ != (JournalEntryStatementResult[IndexItem + 1] as JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem).JournalEntryGroupIdJ);
                }
                return result;
            }
        }
    }

}
