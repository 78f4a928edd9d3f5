/*
 * Lays out a printable account statement on top of TCyveviaReport. Header prints the identity
 * block, print time, financial year and column headings; Body walks the data provider through two
 * nested loop sections to print entries and totals; Footer prints nothing. ColPos turns a column
 * kind into an offset that every amount column subtracts from GlueToRightMargin(), so headings and
 * values line up as long as both use it with the same ShowBalanceRowCol. Execute builds one report
 * and either previews it or prints it a given number of times, and FinalizationAfterPrint empties
 * the data provider once the base finalization has run.
 */
namespace AccountStatementReportUnit {
using Borland.Delphi;
using AlreVia;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using DataProviderInterfaceUnit;
using AccountListReportDataProviderItemUnit;
using MemoTextSplitUnit;
using Borland.Vcl.Units;
using IxreVo;
using VelriVo;
using NaNorteRen;
using ReportTypesUnit;
using AccountListReportAddressUnit;
using FormatListUnit;
using MideRex;
using DataProviderTypesUnit;
using ReportGeneratorManagerUnit;
using Borland.Delphi.Units;
using AccountStatementReportUnit.Units;
using RendableReportUnit;
using CyveviaFormattingUnit;

[TUnitNameAttribute(@"AccountStatementReportUnit")]
public class TAccountStatementReport : TCyveviaReport
{
    /// <summary>
    /// Settings supplied by the caller; Header reads LastJournalEntryIdInQuery from it.
    /// </summary>
    internal TAccountListReportDataProviderItem.TSettings FSettings;
    /// <summary>
    /// Width of one amount column, in the same units as print positions; ColPos multiplies it to
    /// place the debit and credit columns left of the margin.
    /// </summary>
    internal int ColWidth;
    /// <summary>
    /// When true, a row-balance column is printed at the right margin and debit and credit move one
    /// column width left; the constructor sets it to true.
    /// </summary>
    internal bool ShowBalanceRowCol;
    /// <summary>
    /// Returns how far left of the right margin a column's right edge lies. With ColWidth 25 and
    /// the balance column shown, debit is 50, credit 25 and text 75; without it, debit is 25,
    /// credit 0 (so credit takes the margin) and text 50. Kinds other than these three return 0.
    /// </summary>
    internal int ColPos(TAccountListReportAddress.TKind aKind)
    {
        int Result = 0;
        switch (aKind)
        {
            case TAccountListReportAddress.TKind.kLedgerEntryDebit:
            {
                if (ShowBalanceRowCol)
                {
                    // Shifting left by one doubles the width: 25 << 1 gives 50, leaving room for
                    // credit and balance to the right.
                    Result = ColWidth << 1;
                }
                else
                {
                    Result = ColWidth;
                }
            
            }
            break;
            case TAccountListReportAddress.TKind.kLedgerEntryCredit:
            {
                if (ShowBalanceRowCol)
                {
                    Result = ColWidth;
                }
                else
                {
                    Result = 0;
                }
            
            }
            break;
            case TAccountListReportAddress.TKind.kLedgerEntryText:
            {
                if (ShowBalanceRowCol)
                {
                    // The text offsets are fixed numbers rather than derived from ColWidth, so 75
                    // equals debit plus one column only while ColWidth is 25.
                    Result = 75;
                }
                else
                {
                    Result = 50;
                }
            
            }
            break;
        }
        return Result;
    }
    
    public TAccountStatementReport(IDataProvider DataProvider, TAccountListReportDataProviderItem.TSettings Settings) : base(
    DataProvider, @"")
    {
        FSettings = Settings;
        DefaultUserLeftMargin = 15;
        DefaultUserTopMargin = 10;
        DefaultUserRightMargin = 15;
        DefaultUserBottomMargin = 10;
        ColWidth = 25;
        ShowBalanceRowCol = true;
    }
    
    public override void Header(int aPage)
    {
        int FirstLine, LastLine;
        // Formatter for the printed timestamp; it is created before the try and freed in finally,
        // so it is released even if a print call throws.
        TFormatDateTime FormatDateTime = new TFormatDateTime(@"Utskriven: %C%Y-%M-%D, %TH:%TM",
        TFormatDateTimeStyle.kStandard);
        try
        {
            // Each header line pairs a left-aligned data-provider field at position 0 with a
            // right-aligned value glued to the right margin, and NewRow ends the line.
            TextFieldPrint(new TNaCyveviaAddress(@"name"), 0, @"BM", TTabAlignment.kLeft, false, -1, null);
            PageNumberPrint(@"%P (%T)", GlueToRightMargin(), @"NM", TTabAlignment.kRight, null);
            NewRow();
            TextFieldPrint(new TNaCyveviaAddress(@"ssn"), 0, @"BM", TTabAlignment.kLeft, false, -1, null);
            DateTimePrint(GlueToRightMargin(), @"NM", TTabAlignment.kRight, FormatDateTime, null);
            NewRow();
            TextFieldPrint(new TNaCyveviaAddress(@"financial-year"), 0, @"BM", TTabAlignment.kLeft, false, -1, null);
            // The last journal entry id is split by LongTextSplit so a long value wraps; each
            // resulting line is printed right-aligned at the margin on its own row.
            TMemoLines Ml = LongTextSplit(@"Ver. t.o.m. " + FSettings.LastJournalEntryIdInQuery, 60, 
            GlueToRightMargin(), @"NM", false);
            for (LastLine = Ml.Count - 1, FirstLine = 0; FirstLine <= LastLine; FirstLine++)
            {
                TextPrint(Ml[FirstLine].JustGetText(), GlueToRightMargin(), @"NM", TTabAlignment.kRight);
                NewRow();
            }
            // FreeAndNil takes a ref object, so the list is moved into an object variable, freed
            // there, and the nil result cast back so Ml no longer refers to the freed list.
            object tempObject1 = Ml;
            SysUtils.FreeAndNil(ref tempObject1);
            Ml = tempObject1 as TMemoLines;
            NewRow();
            TextPrint(@"Kontoutdrag", 0, @"H1", TTabAlignment.kLeft);
            NewRow();
            NewRow();
            // Heading positions 0, 20 and 40 match the positions Body uses for the entry id, date
            // and text, and the amount headings use the same ColPos offsets as Body's amount
            // fields.
            TextPrint(@"Ver", 0, @"BL", TTabAlignment.kLeft);
            TextPrint(@"Datum", 20, @"BL", TTabAlignment.kLeft);
            TextPrint(@"Text", 40, @"BL", TTabAlignment.kLeft);
            TextPrint(@"Debet", GlueToRightMargin() - ColPos(TAccountListReportAddress.TKind.kLedgerEntryDebit), 
            @"BL", TTabAlignment.kRight);
            TextPrint(@"Kredit", GlueToRightMargin() - ColPos(TAccountListReportAddress.TKind.kLedgerEntryCredit), 
            @"BL", TTabAlignment.kRight);
            // The balance heading appears only when that column exists; otherwise the credit
            // heading sits at the margin.
            if (ShowBalanceRowCol)
            {
                TextPrint(@"Saldo", GlueToRightMargin(), @"BL", TTabAlignment.kRight);
            }
            NewRow();
        }
        finally
        {
            FormatDateTime.Free();
        }
    }
    
    public override void Body()
    {
        TFormatFloat FormatFloat;
        // A date-only formatter for entry dates and one float formatter shared by every amount
        // field; both are freed in finally.
        TFormatDateTime FormatDateTime = new TFormatDateTime(@"%C%Y-%M-%D",
        TFormatDateTimeStyle.kStandard);
        FormatFloat = new TFormatFloat(TShowZero.kShowZero, TShowThousandOptions.kShowThousand, @"", 
        false, TDecimalSeparator.kPeriod, 2, 2, TFormatFloatStyle.kStandard);
        try
        {
            // Opens the outer loop section; everything up to the LoopSectionEnd keyed on kPageUID,
            // including the totals and the page break, belongs to it.
            LoopSectionBegin();
            TextFieldPrint(new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerTransRef),
            0, @"BL", TTabAlignment.kLeft, false, -1, null);
            TextFieldPrint(new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerTransText),
            20, @"BL", TTabAlignment.kLeft, false, -1, null);
            NewRow();
            NewRow();
            // Opens the inner section, closed with kLedgerTransUID; it holds one printed entry
            // row.
            LoopSectionBegin();
            TextFieldPrint(new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerEntryUID),
            0, @"NM", TTabAlignment.kLeft, false, -1, null);
            DateTimeFieldPrint(new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerEntryDate),
            20, @"NM", TTabAlignment.kLeft, FormatDateTime, false, null);
            // Debit and credit amounts use the same ColPos offsets as the Debet and Kredit
            // headings, so each value ends at its heading's right edge.
            NumberFieldPrint(new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerEntryAmount),
            GlueToRightMargin() - ColPos(TAccountListReportAddress.TKind.kLedgerEntryDebit), @"NM", 
            TTabAlignment.kRight, FormatFloat, false, null);
            NumberFieldPrint(new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerEntryAmountCredit),
            GlueToRightMargin() - ColPos(TAccountListReportAddress.TKind.kLedgerEntryCredit), @"NM", 
            TTabAlignment.kRight, FormatFloat, false, null);
            if (ShowBalanceRowCol)
            {
                NumberFieldPrint(new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerEntryRowBalance),
                GlueToRightMargin(), @"NM", TTabAlignment.kRight, FormatFloat, false, null);
            }
            TextPrint(@"", 40, @"NM", TTabAlignment.kLeft);
            // Entry text wraps from position 40 to the margin minus ColPos(kLedgerEntryText); with
            // the balance column that is 75 left of the margin, one ColWidth left of the debit
            // column's right edge.
            MemoAddrPrint(new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerEntryText),
            40, GlueToRightMargin() - ColPos(TAccountListReportAddress.TKind.kLedgerEntryText), @"NM", 
            TRowSpacing.kNewRow, 12, true);
            LoopSectionEnd(new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerTransUID), 
            null, TDataProviderSortOrder.kInsensitive, null);
            TextPrint(@"", 0, @"NM", TTabAlignment.kLeft);
            TextPrint(@"", 20, @"NM", TTabAlignment.kLeft);
            TextPrint(@"", 40, @"NM", TTabAlignment.kLeft);
            // Rule lines are drawn under debit and credit only; the balance column gets no rule
            // and no total.
            TextPrint(@"-------------------",
            GlueToRightMargin() - ColPos(TAccountListReportAddress.TKind.kLedgerEntryDebit), @"NM", 
            TTabAlignment.kRight);
            TextPrint(@"-------------------",
            GlueToRightMargin() - ColPos(TAccountListReportAddress.TKind.kLedgerEntryCredit), @"NM", 
            TTabAlignment.kRight);
            NewRow();
            TextPrint(@"Summa", 0, @"NM", TTabAlignment.kLeft);
            TextPrint(@"", 35, @"NM", TTabAlignment.kLeft);
            TextPrint(@"", 40, @"NM", TTabAlignment.kLeft);
            // Debit and credit sums are placed at the same offsets as the entry amounts above
            // them.
            NumberFieldPrint(new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerEntrySum),
            GlueToRightMargin() - ColPos(TAccountListReportAddress.TKind.kLedgerEntryDebit), @"NM", 
            TTabAlignment.kRight, FormatFloat, false, null);
            NumberFieldPrint(new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerEntrySumCredit),
            GlueToRightMargin() - ColPos(TAccountListReportAddress.TKind.kLedgerEntryCredit), @"NM", 
            TTabAlignment.kRight, FormatFloat, false, null);
            NewRow();
            TextPrint(@"Utgående saldo", 0, @"BM", TTabAlignment.kLeft);
            TextPrint(@"", 35, @"BM", TTabAlignment.kLeft);
            TextPrint(@"", 40, @"BM", TTabAlignment.kLeft);
            // The closing balance is printed as a debit field and a credit field, each under its
            // own column.
            NumberFieldPrint(new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerEntryBalance),
            GlueToRightMargin() - ColPos(TAccountListReportAddress.TKind.kLedgerEntryDebit), @"BM", 
            TTabAlignment.kRight, FormatFloat, false, null);
            NumberFieldPrint(new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerEntryBalanceCredit),
            GlueToRightMargin() - ColPos(TAccountListReportAddress.TKind.kLedgerEntryCredit), @"BM", 
            TTabAlignment.kRight, FormatFloat, false, null);
            NewRow();
            NewRow();
            // Forces a page break inside the outer section, right after the closing balance.
            NewPage();
            LoopSectionEnd(new TAccountListReportAddress(TAccountListReportAddress.TKind.kPageUID), null, 
            TDataProviderSortOrder.kInsensitive, null);
        }
        finally
        {
            FormatDateTime.Free();
            FormatFloat.Free();
        }
    }
    
    public override void Footer(int aPage)
    {
    }
    
    /// <summary>
    /// After the base finalization, the data provider's items are cleared, so the provider is empty
    /// once printing has finished.
    /// </summary>
    public override void FinalizationAfterPrint()
    {
        base.FinalizationAfterPrint();
        FDataProvider.ClearItems();
    }
    /// <summary>
    /// Builds one report over the given provider and settings. Preview shows it once; otherwise
    /// Print is called NumberOfPrintOuts times (default 1), and a count of 0 or less prints
    /// nothing.
    /// </summary>
    public static void Execute(IDataProvider DataProvider, TAccountListReportDataProviderItem.TSettings 
    Settings, bool Preview,
    [DefaultParameterValue(1), Optional]
    int NumberOfPrintOuts)
    {
        int Counter, LastCounter;
        IRendableReportData Report = new TAccountStatementReport(DataProvider, Settings);
        if (Preview)
        {
            TReportGeneratorManager.GetInstance().Preview(Report);
        }
        else
        {
            for (LastCounter = NumberOfPrintOuts - 1, Counter = 0; Counter <= LastCounter; Counter++)
            {
                TReportGeneratorManager.GetInstance().Print(Report, null);
            }
        }
    }

    /// <summary>
    /// Forces the unit's class constructor to run before this type is first used, so unit-level
    /// initialization is done first.
    /// </summary>
    static TAccountStatementReport()
    {
        RuntimeHelpers.RunClassConstructor(typeof(global::AccountStatementReportUnit.Units.AccountStatementReportUnit)
        .TypeHandle);
    }
}
}
