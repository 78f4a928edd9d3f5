/*
 * Prints an audit test section: a column grid describing each test query from the storage unit's
 * AptaQueryManager, followed by conclusion and summary memos and the attachment list.
 * PrintBodyContentToReport loads captions from AptaTest.txt into a TPrintState along with the
 * report, and passes that state by reference to PrintHeaderRow and PrintQuery. Both helpers split
 * each column's text into lines that fit a fixed position range, then print row by row until every
 * column is used up. This lets a long cell wrap while its neighbours stay aligned. Small text
 * helpers turn debit/credit choices, amounts, percentages and counts into the strings those
 * columns show.
 */
namespace PrintMvAptaTestUnit {
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;

[TUnitName("PrintMvAptaTestUnit")]
public partial class TPrintMvAptaTest : AuditPrint.TAuditMvPrintout {
    /// <summary>
    /// Bundles the report and the language captions so the helpers receive both through one ref
    /// parameter.
    /// </summary>
    private struct TPrintState {
        public AuditPrint.TAuditMvPrintout Report;
        public Borland.Vcl.TStringList LangStringList;
    }
    
    [TMethod(4)]
    static internal void PrintBodyContentToReport(TMeta Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
        TPrintState state;
        state.Report = Report;
        // The list is freed with FreeAndNil in the finally block, so it is released whether or not
        // printing succeeds.
        state.LangStringList = new Borland.Vcl.TStringList();
        try {
            int firstIndex, lastIndex, endIndex;
            AptaTestTypesUnit.TAptaTestQueries queries;
            int index;
            
            MvModelUnit.TMd memoModel = default(MvModelUnit.TMd);
            // Looked up once here; FindModel later searches it for the two memo children.
            MvModelUnit.TMd formModel = ((AuditStorageUnit.TAuditStorageUnit)(state.Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress);
            
            // If the caption file does not load, no queries or memos print; only the spacing and
            // attachment list after the finally appear.
            if (AuditPrint.Units.AuditPrint.FillStringListFromFile(state.LangStringList, "AptaTest.txt")) {
                queries = ((AuditStorageUnit.TAuditStorageUnit)(state.Report.AppStorageUnit)).AptaQueryManager.TestQuestions;
                if (queries != null) {
                    // The column header prints only when there is at least one query; a null list
                    // skips both the header and the loop.
                    if (queries.Count > 0) {
                        PrintHeaderRow(ref state);
                    }
                    
                    // Counting loop over 0..Count-1: for 3 queries lastIndex is 2 and endIndex is
                    // 3, so indices 0, 1 and 2 print; with 0 queries lastIndex is -1 and the body
                    // never runs.
                    firstIndex = 0;
                    lastIndex = (queries.Count - 1);
                    index = firstIndex;
                    if (lastIndex >= index) {
                        endIndex = (lastIndex + 1);
                        do {
                            // Each query's caption, description, grid and trailing extra-large gap
                            // are enclosed in a no-page-break region before the next query starts.
                            state.Report.NoPgBreakBegin();
                            PrintQuery(ref state, queries[index]);
                            state.Report.NewRow(ReportTypesUnit.TRowSpacing.RowSpacingExtraLarge);
                            state.Report.NoPgBreakEnd();
                            index = (index + 1);
                        } while (index != endIndex);
                    }
                }
                
                state.Report.NewRow(ReportTypesUnit.TRowSpacing.RowSpacingExtraLarge);
                state.Report.NewRow(ReportTypesUnit.TRowSpacing.RowSpacingExtraLarge);
                
                string memoCaption = state.LangStringList.get_Strings(0);
                if (formModel.FindModel("conclusion-memo", ref memoModel, false)) {
                    state.Report.PrintMemo(memoCaption, ((MvModelUnit.TStrMd)(memoModel)).Value);
                }
                
                memoCaption = state.LangStringList.get_Strings(1);
                if (formModel.FindModel("summary-memo", ref memoModel, false)) {
                    state.Report.PrintMemo(memoCaption, ((MvModelUnit.TStrMd)(memoModel)).Value);
                }
            }
        }
        finally {
            // FreeAndNil takes an untyped ref, so the list goes through an object local and the
            // nil result is copied back into the state.
            object langStringList = state.LangStringList;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref langStringList);
            state.LangStringList = langStringList as Borland.Vcl.TStringList;
        }
        
        // This runs after the finally, so the attachment list prints whether or not the caption
        // file loaded, unless an exception escaped.
        state.Report.NewRow(ReportTypesUnit.TRowSpacing.RowSpacingExtraLarge);
        state.Report.PrintAttachmentList(MvFormItemMd);
    }
    
    public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
        PrintBodyContentToReport(TPrintMvAptaTest.TMeta.Instance, BasicAddress, MvFormItemMd, Report);
    }
    
    static TPrintMvAptaTest() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintMvAptaTestUnit.Units.PrintMvAptaTestUnit).TypeHandle);
    }
    
    public TPrintMvAptaTest(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
        : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
    }
    
    
    static void PrintHeaderRow([In] ref TPrintState state) {
        int row;
        
        // Each column is a start/end position pair: account 0–22, debit/credit 25–34, base sum
        // 37–54, journal id 57–64, contra 67–89, percentage 92–99, difference 102–119, period
        // 122–137 and sample 153–168.
        MemoTextSplitUnit.TMemoLines accountLines = state.Report.LongTextSplit(state.LangStringList.get_Strings(3), 0, 22, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), false);
        MemoTextSplitUnit.TMemoLines debitCreditLines = state.Report.LongTextSplit(state.LangStringList.get_Strings(4), 25, 34, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), false);
        MemoTextSplitUnit.TMemoLines baseSumLines = state.Report.LongTextSplit(state.LangStringList.get_Strings(5), 37, 54, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), false);
        MemoTextSplitUnit.TMemoLines journalIdLines = state.Report.LongTextSplit(state.LangStringList.get_Strings(6), 57, 64, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), false);
        MemoTextSplitUnit.TMemoLines contraLines = state.Report.LongTextSplit(state.LangStringList.get_Strings(7), 67, 89, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), false);
        MemoTextSplitUnit.TMemoLines percentageLines = state.Report.LongTextSplit(state.LangStringList.get_Strings(8), 92, 99, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), false);
        MemoTextSplitUnit.TMemoLines differenceLines = state.Report.LongTextSplit(state.LangStringList.get_Strings(9), 102, 119, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), false);
        MemoTextSplitUnit.TMemoLines periodLines = state.Report.LongTextSplit(state.LangStringList.get_Strings(10), 122, 137, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), false);
        MemoTextSplitUnit.TMemoLines sampleLines = state.Report.LongTextSplit(state.LangStringList.get_Strings(12), 153, 168, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), false);
        
        row = 0;
        // Because more starts as true, the body runs at least once, so one row prints even when
        // every column is empty. After that it continues while any column still has a line at the
        // current row. Example: if the account title splits into 2 lines and every other title
        // into 1, row 0 prints all titles, row 1 prints only the account's second line, and the
        // loop stops.
        for (bool more = true; more; more = (((((((((accountLines.Count > row) || (debitCreditLines.Count > row)) || (baseSumLines.Count > row)) || (journalIdLines.Count > row)) || (contraLines.Count > row)) || (percentageLines.Count > row)) || (differenceLines.Count > row)) || (periodLines.Count > row)) || (sampleLines.Count > row))) {
            // A column whose lines are used up is skipped, leaving its range blank on that row.
            if (accountLines.Count > row) {
                state.Report.TextPrint(accountLines[row].JustGetText(), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (debitCreditLines.Count > row) {
                state.Report.TextPrint(debitCreditLines[row].JustGetText(), 25, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (baseSumLines.Count > row) {
                state.Report.TextPrint(baseSumLines[row].JustGetText(), 37, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (journalIdLines.Count > row) {
                state.Report.TextPrint(journalIdLines[row].JustGetText(), 57, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (contraLines.Count > row) {
                state.Report.TextPrint(contraLines[row].JustGetText(), 67, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (percentageLines.Count > row) {
                state.Report.TextPrint(percentageLines[row].JustGetText(), 92, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (differenceLines.Count > row) {
                state.Report.TextPrint(differenceLines[row].JustGetText(), 102, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (periodLines.Count > row) {
                state.Report.TextPrint(periodLines[row].JustGetText(), 122, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (sampleLines.Count > row) {
                state.Report.TextPrint(sampleLines[row].JustGetText(), 153, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            // The row ends only after all columns are placed, so the next fragments go on the line
            // below.
            state.Report.NewRow(ReportTypesUnit.TRowSpacing.RowSpacingSingle);
            row = (row + 1);
        }
        
        // Each split result is freed once the grid is printed.
        accountLines.Free();
        debitCreditLines.Free();
        baseSumLines.Free();
        journalIdLines.Free();
        contraLines.Free();
        percentageLines.Free();
        differenceLines.Free();
        periodLines.Free();
        sampleLines.Free();
    }
    
    /// <summary>
    /// Maps the choice to a sign mark: Both gives an empty cell, Debit gives "+" and Credit gives
    /// "-"; any other value leaves text at its default.
    /// </summary>
    static string DebitCreditText(TaExpressionUnit.TBothDebitCreditChoice DebitOrCredit) {
        string text = default(string);
        switch (DebitOrCredit) {
            case TaExpressionUnit.TBothDebitCreditChoice.BothDebitCreditChoiceBoth:
                text = "";
                break;
            case TaExpressionUnit.TBothDebitCreditChoice.BothDebitCreditChoiceDebit:
                text = "+";
                break;
            case TaExpressionUnit.TBothDebitCreditChoice.BothDebitCreditChoiceCredit:
                text = "-";
                break;
        }
        
        return text;
    }
    
    /// <summary>
    /// Returns an empty string when the value is Nothing. Otherwise it returns the formatted amount
    /// from AmmountToUseInQuestion, and for a field-based value it adds a line break plus the
    /// field's caption in brackets. After splitting, that caption falls on the next row of the same
    /// column.
    /// </summary>
    static string AmountText(AmountExpressionUnit.TAmountValue Value, DataProviderInterfaceUnit.IDataProvider DataProvider) {
        double amount;
        string text = "";
        
        if (!Value.IsNothing) {
            if (Value.IsField()) {
                text = ("\r\n[" + Value.AmmountAddress.Caption + "]");
            }
            
            // The amount is resolved through the passed data provider.
            amount = ((double)(Value.AmmountToUseInQuestion(DataProvider)));
            // The number is placed in front of any caption suffix built above.
            text = (CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber(amount, !Value.IsNothing, 0, 2, true, false) + text);
        }
        
        return text;
    }
    
    static string PercentageText(Borland.Delphi.Currency Value) {
        return (CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber(((double)(Value)), true, 0, 2, true, false));
    }
    
    /// <summary>
    /// Uses the same formatter as PercentageText, but passes 0 instead of 2 as the fourth argument.
    /// </summary>
    static string CountText(int Value) {
        return (CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber(Value, true, 0, 0, true, false));
    }
    
    /// <summary>
    /// Prints one query: its bold caption and regular-font description across positions 0 to 160,
    /// then a grid of regular-font values in the columns laid out by PrintHeaderRow.
    /// </summary>
    static void PrintQuery([In] ref TPrintState state, AptaTestTypesUnit.TAptaTestQuery Query) {
        TaStatementUnit.ITaNotifyApp notifyApp;
        
        int row;
        MemoTextSplitUnit.TMemoLines accountLines;
        MemoTextSplitUnit.TMemoLines debitCreditLines;
        MemoTextSplitUnit.TMemoLines baseSumLines;
        
        string text;
        MemoTextSplitUnit.TMemoLines journalIdLines;
        MemoTextSplitUnit.TMemoLines contraLines;
        MemoTextSplitUnit.TMemoLines percentageLines;
        MemoTextSplitUnit.TMemoLines differenceLines;
        MemoTextSplitUnit.TMemoLines periodLines;
        MemoTextSplitUnit.TMemoLines sampleLines;
        string baseAccounts;
        string contraAccounts;
        string percentageRange;
        string periodRange;
        
        AuditStorageUnit.TAuditStorageUnit storage = ((AuditStorageUnit.TAuditStorageUnit)(state.Report.AppStorageUnit));
        // The query manager is the notify object that AsShortText receives when rendering the
        // journal id expression.
        notifyApp = storage.TaQueryManager;
        
        // The active chart-of-accounts type chooses between the NewCOAT and OldCOAT lists, for
        // both base and contra accounts.
        if (storage.TaQueryManager.NewChartOfAccountsTypeActive()) {
            baseAccounts = Query.BaseAccountsNewCOAT.GetAsText();
        }
        else {
            baseAccounts = Query.BaseAccountsOldCOAT.GetAsText();
        }
        
        if (storage.TaQueryManager.NewChartOfAccountsTypeActive()) {
            contraAccounts = Query.ContraAccountsNewCOAT.GetAsText();
        }
        else {
            contraAccounts = Query.ContraAccountsOldCOAT.GetAsText();
        }
        
        // With ToPercentage set, the cell reads "from - to", and From is used even if it is
        // Nothing. With only FromPercentage set, the cell shows just that value; with neither, it
        // is empty.
        if (!Query.ToPercentage.IsNothing) {
            percentageRange = (PercentageText(Query.FromPercentage.Amount) + " - " + PercentageText(Query.ToPercentage.Amount));
        }
        else if (!Query.FromPercentage.IsNothing) {
            percentageRange = PercentageText(Query.FromPercentage.Amount);
        }
        else {
            percentageRange = "";
        }
        
        // Zero means unset: From 3 and To 6 give "3 - 6", From 3 and To 0 give "3", and From 0
        // gives an empty cell even when To is set.
        if ((Query.FromPeriod != 0) && (Query.ToPeriod != 0)) {
            periodRange = (Borland.Vcl.Units.SysUtils.IntToStr(Query.FromPeriod) + " - " + Borland.Vcl.Units.SysUtils.IntToStr(Query.ToPeriod));
        }
        else if (Query.FromPeriod != 0) {
            periodRange = Borland.Vcl.Units.SysUtils.IntToStr(Query.FromPeriod);
        }
        else {
            periodRange = "";
        }
        
        // Caption and description span the full 0–160 range above the grid, so they wrap
        // independently of the columns.
        state.Report.LongTextPrint(Query.Caption, 0, 160, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasBoldForPrint));
        state.Report.LongTextPrint(Query.Description, 0, 160, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular));
        accountLines = state.Report.LongTextSplit(baseAccounts, 0, 22, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), false);
        debitCreditLines = state.Report.LongTextSplit(DebitCreditText(Query.DebitOrCredit), 25, 34, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), false);
        text = AmountText(Query.SmallestSumBaseAccount, storage.GetDataProvider());
        baseSumLines = state.Report.LongTextSplit(text, 37, 54, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), false);
        text = Query.JournalIdExpression.AsShortText(false, notifyApp);
        journalIdLines = state.Report.LongTextSplit(text, 57, 64, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), false);
        contraLines = state.Report.LongTextSplit(contraAccounts, 67, 89, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), false);
        percentageLines = state.Report.LongTextSplit(percentageRange, 92, 99, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), false);
        text = AmountText(Query.SmallestSumDifference, storage.GetDataProvider());
        differenceLines = state.Report.LongTextSplit(text, 102, 119, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), false);
        periodLines = state.Report.LongTextSplit(periodRange, 122, 137, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), false);
        
        AptaTestTypesUnit.TAptaTestQueryResult queryResult = default(AptaTestTypesUnit.TAptaTestQueryResult);
        // The sample column shows the entry count after sampling only when the query has a result.
        // Otherwise an empty string is still split, so sampleLines exists for the loop and the
        // Free below.
        if (Query.GetResult(out queryResult)) {
            text = CountText(queryResult.NumberOfJournalEntriesAfterSampling);
            sampleLines = state.Report.LongTextSplit(text, 153, 168, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), false);
        }
        else {
            sampleLines = state.Report.LongTextSplit("", 153, 168, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), false);
        }
        
        row = 0;
        // Same row-by-row loop as in PrintHeaderRow: it runs at least once, then continues while
        // any column has a line left at the current row.
        for (bool more = true; more; more = (((((((((accountLines.Count > row) || (debitCreditLines.Count > row)) || (baseSumLines.Count > row)) || (journalIdLines.Count > row)) || (contraLines.Count > row)) || (percentageLines.Count > row)) || (differenceLines.Count > row)) || (periodLines.Count > row)) || (sampleLines.Count > row))) {
            if (accountLines.Count > row) {
                state.Report.TextPrint(accountLines[row].JustGetText(), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (debitCreditLines.Count > row) {
                state.Report.TextPrint(debitCreditLines[row].JustGetText(), 25, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (baseSumLines.Count > row) {
                state.Report.TextPrint(baseSumLines[row].JustGetText(), 37, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (journalIdLines.Count > row) {
                state.Report.TextPrint(journalIdLines[row].JustGetText(), 57, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (contraLines.Count > row) {
                state.Report.TextPrint(contraLines[row].JustGetText(), 67, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (percentageLines.Count > row) {
                state.Report.TextPrint(percentageLines[row].JustGetText(), 92, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (differenceLines.Count > row) {
                state.Report.TextPrint(differenceLines[row].JustGetText(), 102, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (periodLines.Count > row) {
                state.Report.TextPrint(periodLines[row].JustGetText(), 122, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            if (sampleLines.Count > row) {
                state.Report.TextPrint(sampleLines[row].JustGetText(), 153, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.AuditFontAliasRegular), ReportTypesUnit.TTabAlignment.AlignLeft);
            }
            
            state.Report.NewRow(ReportTypesUnit.TRowSpacing.RowSpacingSingle);
            row = (row + 1);
        }
        
        accountLines.Free();
        debitCreditLines.Free();
        baseSumLines.Free();
        journalIdLines.Free();
        contraLines.Free();
        percentageLines.Free();
        differenceLines.Free();
        periodLines.Free();
        sampleLines.Free();
    }
}

}
