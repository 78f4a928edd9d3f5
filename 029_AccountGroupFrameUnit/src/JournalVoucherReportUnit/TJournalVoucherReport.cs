/*
 * Builds a printable journal voucher report from a data provider and a settings record. For each
 * voucher it lays out the date, voucher number and name, then the voucher's rows: account, one
 * column per configured accounting-object type, debit and credit. Each voucher ends with a
 * separator line and debit and credit totals. Column positions come from MaxTextWidth and
 * GetWidthOfExtraColumns, both driven by FSettings, and the caption, value and blank helpers walk
 * the type list with identical spacing so their columns line up. The compress flag switches
 * between two layouts: compact mode prints captions once in the page header and keeps each voucher
 * unsplit, while normal mode gives every voucher its own captions and page and prints signatures
 * in every footer. Execute builds the report and sends it to the report generator manager for
 * preview or printing.
 */
using FormatListUnit;
using JournalEntriesAddressUnit;
using JournalEntriesDataProviderItemUnit;
using IxreVo;
using VelriVo;
using MideRex;
using AlreVia;
using NaNorteRen;
using ReportGeneratorManagerUnit;
using ReportTypesUnit.Units;
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using CyveviaFormattingUnit;
namespace JournalVoucherReportUnit
{
    public class TJournalVoucherReport : TCyveviaReport
    {
        /// <summary>
        /// Settings given to the constructor; every layout helper reads the accounting-object type
        /// list and the flags from here, so it must be assigned before any width or position is
        /// computed.
        /// </summary>
        internal TJournalEntriesDataProviderItem.TSettings FSettings;
        internal int FWidthOfExtraColumns;
        /// <summary>
        /// Added back in MaxTextWidth after the fixed report width and the extra columns are
        /// subtracted from the page metric.
        /// </summary>
        internal const int cMinTextWidth = 60;
        /// <summary>
        /// Gap in millimetres after each accounting-object column; the width sum and all three
        /// column walkers use it, so changing it moves captions, values and blanks together.
        /// </summary>
        internal const int cColOffs = 5;

        /// <summary>
        /// Sums each type's WidthMM plus one cColOffs gap per type, including a gap after the last
        /// column; for widths 20 and 30 the result is 20 + 30 + 5 * 2 = 60, and an empty list gives
        /// 0.
        /// </summary>
        internal int GetWidthOfExtraColumns()
        {
            int i;
            TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo vAccountingObjectTypeInfo;
            int Result = 0;
            for (i = 0;
                i <= FSettings.AccountingObjectTypeInfoList.Count - 1;
                i++ ) {
                vAccountingObjectTypeInfo = (TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo)(FSettings.AccountingObjectTypeInfoList[i]);
                Result = Result + vAccountingObjectTypeInfo.WidthMM;
            }

            Result = Result + cColOffs * FSettings.AccountingObjectTypeInfoList.Count;
            return Result;
        }

        /// <summary>
        /// A left-aligned caption is anchored at its column's left edge; a right-aligned caption is
        /// anchored at start + WidthMM, because right justification places the text's end at the
        /// given position. With a start of 100 and widths 20 (left) and 30 (right), the first
        /// caption sits at 100 and the second is anchored at 100 + 25 + 30 = 155.
        /// </summary>
        internal void InsertCaptionFromAccountTypes(int FirstColStartPos)
        {
            TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo vAccountingObjectTypeInfo;
            int i;
            int vColPos = 0;
            for (i = 0;
                i <= FSettings.AccountingObjectTypeInfoList.Count - 1;
                i++ ) {
                vAccountingObjectTypeInfo = (TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo)(FSettings.AccountingObjectTypeInfoList[i]);
                if (vAccountingObjectTypeInfo.LeftAlign) TextPrint(vAccountingObjectTypeInfo.Caption,FirstColStartPos + vColPos,"BL",ReportTypesUnit.TTabAlignment.taLeftJustify,vAccountingObjectTypeInfo.WidthMM);
                else TextPrint(vAccountingObjectTypeInfo.Caption,FirstColStartPos + vColPos + vAccountingObjectTypeInfo.WidthMM,"BL",ReportTypesUnit.TTabAlignment.taRightJustify,vAccountingObjectTypeInfo.WidthMM);
                // Advances by the column width plus the gap, matching GetWidthOfExtraColumns, so
                // the last column ends inside the reserved width.
                vColPos = vColPos + vAccountingObjectTypeInfo.WidthMM + cColOffs;
            }

        }

        /// <summary>
        /// Uses exactly the same positions as InsertCaptionFromAccountTypes so each value sits
        /// under its caption; any change to the spacing must be made in both methods and in
        /// InsertBlanksInAccountTypesColumns.
        /// </summary>
        internal void InsertAccountingObjectValues(int FirstColStartPos)
        {
            TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo vAccountingObjectTypeInfo;
            int vColPos = 0;
            int i;
            for (i = 0;
                i <= FSettings.AccountingObjectTypeInfoList.Count - 1;
                i++ ) {
                TJournalEntriesAddress vAddress;
                // The index i in the address selects the i-th type in the list, and the flag
                // chooses whether that type's long name or its id is printed.
                if (FSettings.ShowLongNameForObjects) {
                    vAddress = new TJournalEntriesAddress(TJournalEntriesAddress.TKind.AccountingObjectLongNameByType,i);
                }
                else {
                    vAddress = new TJournalEntriesAddress(TJournalEntriesAddress.TKind.AccountingObjectIdByType,i);
                }

                vAccountingObjectTypeInfo = (TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo)(FSettings.AccountingObjectTypeInfoList[i]);
                if (vAccountingObjectTypeInfo.LeftAlign) TextFieldPrint(vAddress,FirstColStartPos + vColPos,"NM",ReportTypesUnit.TTabAlignment.taLeftJustify,false,vAccountingObjectTypeInfo.WidthMM,null);
                else TextFieldPrint(vAddress,FirstColStartPos + vColPos + vAccountingObjectTypeInfo.WidthMM,"NM",ReportTypesUnit.TTabAlignment.taRightJustify,false,vAccountingObjectTypeInfo.WidthMM,null);
                vColPos = vColPos + vAccountingObjectTypeInfo.WidthMM + cColOffs;
            }
        }

        /// <summary>
        /// Prints four rows of paired lines, the left one at 0 and the right one at 85 mm. The two
        /// NewRow calls before each pair end the current row and leave a blank row between pairs.
        /// It is called once at the end of Body in compact mode, or from Footer on every page
        /// otherwise.
        /// </summary>
        internal void InsertSignings()
        {
            NewRow();
            NewRow();
            TextPrint("Upprättad av........................................................................",0,"NM",ReportTypesUnit.TTabAlignment.taLeftJustify);
            TextPrint("Attest.......................................................................................",85.0,"NM",ReportTypesUnit.TTabAlignment.taLeftJustify);
            NewRow();
            NewRow();
            TextPrint("Datum...................................................................................",0,"NM",ReportTypesUnit.TTabAlignment.taLeftJustify);
            TextPrint("Datum.....................................................................................",85.0,"NM",ReportTypesUnit.TTabAlignment.taLeftJustify);
            NewRow();
            NewRow();
            TextPrint("Bokförd av............................................................................",0,"NM",ReportTypesUnit.TTabAlignment.taLeftJustify);
            TextPrint("Granskad av...........................................................................",85.0,"NM",ReportTypesUnit.TTabAlignment.taLeftJustify);
            NewRow();
            NewRow();
            TextPrint("Datum...................................................................................",0,"NM",ReportTypesUnit.TTabAlignment.taLeftJustify);
            TextPrint("Datum.....................................................................................",85.0,"NM",ReportTypesUnit.TTabAlignment.taLeftJustify);
            NewRow();
        }

        /// <summary>
        /// Gives the start of the account column: the page metric, minus the fixed 155 mm, minus
        /// the extra-column width, plus 60, rounded. Each millimetre of accounting-object columns
        /// therefore shrinks the text column by one millimetre; with 60 mm of extra columns the
        /// result equals the metric minus 155. Entry [1,1] of the metrics array is used for
        /// landscape and [1,0] otherwise.
        /// </summary>
        internal int MaxTextWidth()
        {
            int Result;
            if (FSettings.LandscapeReport) Result = (int)(Math.Round(ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[1,1] - ReportWidthWithoutColumnsMM() - GetWidthOfExtraColumns() + cMinTextWidth));
            else Result = (int)(Math.Round(ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[1,0] - ReportWidthWithoutColumnsMM() - GetWidthOfExtraColumns() + cMinTextWidth));
            return Result;
        }

        internal bool IsCompact()
        {
            return FSettings.CompressReport;
        }

        /// <summary>
        /// The positions here are repeated by Body's rows: account at MaxTextWidth, object columns
        /// 15 mm after it, debit right-justified 25 mm left of the right margin, and credit at the
        /// margin.
        /// </summary>
        internal void InsertListCaptions()
        {
            TextPrint("Text",0,"BL",ReportTypesUnit.TTabAlignment.taLeftJustify);
            TextPrint("Konto",MaxTextWidth(),"BL",ReportTypesUnit.TTabAlignment.taLeftJustify);
            InsertCaptionFromAccountTypes(MaxTextWidth() + 15);
            TextPrint("Debet",GlueToRightMargin() - 25,"BL",ReportTypesUnit.TTabAlignment.taRightJustify);
            TextPrint("Kredit",GlueToRightMargin(),"BL",ReportTypesUnit.TTabAlignment.taRightJustify);
            NewRow();
        }

        /// <summary>
        /// Prints an empty cell at each accounting-object column position, using the same geometry
        /// as the captions, so the separator and sum rows have an entry for every column.
        /// </summary>
        internal void InsertBlanksInAccountTypesColumns(int FirstColStartPos)
        {
            TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo vAccountingObjectTypeInfo;
            int i;
            int vColPos = 0;
            for (i = 0;
                i <= FSettings.AccountingObjectTypeInfoList.Count - 1;
                i++ ) {
                vAccountingObjectTypeInfo = (TJournalEntriesDataProviderItem.TAccountingObjectTypeInfo)(FSettings.AccountingObjectTypeInfoList[i]);
                if (vAccountingObjectTypeInfo.LeftAlign) TextPrint("",FirstColStartPos + vColPos,"NM",ReportTypesUnit.TTabAlignment.taLeftJustify,vAccountingObjectTypeInfo.WidthMM);
                else TextPrint("",FirstColStartPos + vColPos + vAccountingObjectTypeInfo.WidthMM,"NM",ReportTypesUnit.TTabAlignment.taRightJustify,vAccountingObjectTypeInfo.WidthMM);
                vColPos = vColPos + vAccountingObjectTypeInfo.WidthMM + cColOffs;
            }

        }

        public TJournalVoucherReport(DataProviderInterfaceUnit.IDataProvider DataProvider,TJournalEntriesDataProviderItem.TSettings Settings) : base (DataProvider,"")
        { 
            // Orientation is changed only for landscape; otherwise the base class default stays in
            // effect.
            if (Settings.LandscapeReport) DefaultPageOrientation = Borland.Vcl.TPrinterOrientation.poLandscape;
            FSettings = Settings;
            // Must follow the assignment above, because GetWidthOfExtraColumns reads FSettings.
            FWidthOfExtraColumns = GetWidthOfExtraColumns();
            DefaultUserLeftMargin = 15.0;
            DefaultUserRightMargin = 15.0;
        }

        public override void Header(int aPage)
        {
            // Created before the try block and freed in finally, so it is released even if a print
            // call throws.
            TFormatDateTime FormatDateTime = new TFormatDateTime("Utskriven: %C%Y-%M-%D, %TH:%TM", TFormatDateTime.CreateNoId.NoId);
            try {
                TextFieldPrint( new TNaCyveviaAddress("name"),0,"BM",ReportTypesUnit.TTabAlignment.taLeftJustify,false,-1,null);
                PageNumberPrint("%P (%T)",GlueToRightMargin(),"NM",ReportTypesUnit.TTabAlignment.taRightJustify,null);
                NewRow();
                TextFieldPrint( new TNaCyveviaAddress("ssn"),0,"BM",ReportTypesUnit.TTabAlignment.taLeftJustify,false,-1,null);
                DateTimePrint(GlueToRightMargin(),"NM",ReportTypesUnit.TTabAlignment.taRightJustify,FormatDateTime,null);
                NewRow();
                TextFieldPrint( new TNaCyveviaAddress("financial-year"),0,"BM",ReportTypesUnit.TTabAlignment.taLeftJustify,false,-1,null);
                TextPrint("Ver. t.o.m. " + FSettings.LastJournalEntryIdInQuery,GlueToRightMargin(),"NM",ReportTypesUnit.TTabAlignment.taRightJustify);
                NewRow();
                TextPrint("Mellan datum: " + Borland.Vcl.Units.SysUtils.DateToStr(FSettings.JournalEntryDateAsFrom) + " - " + Borland.Vcl.Units.SysUtils.DateToStr(FSettings.JournalEntryDateUpTo),GlueToRightMargin(),"NM",ReportTypesUnit.TTabAlignment.taRightJustify);
                TextPrint(GetOriginText(this),0,"TH",ReportTypesUnit.TTabAlignment.taLeftJustify);
                NewRow();
                TextPrint(GetJournalRangeText(this),GlueToRightMargin(),"TH",ReportTypesUnit.TTabAlignment.taRightJustify);
                NewRow();
                NewRow();
                TextPrint("Bokföringsorder",0,"H1",ReportTypesUnit.TTabAlignment.taLeftJustify);
                NewRow();
                // In compact mode vouchers don't print their own captions, so the column captions
                // are repeated at the top of each page instead.
                if (IsCompact()) {
                    NewRow();
                    InsertListCaptions();
                    NewRow();
                }
            }
            finally
            {
                FormatDateTime.Free();
            }
        }

        public override void Body()
        {
            // Two formatters shared by every row and total below; both are freed in the finally
            // block.
            TFormatFloat FormatFloat = new TFormatFloat(TShowZero.zsNo,TShowThousandOptions.stsYes,"",false,TDecimalSeparator.dsAuto,2,2);
            TFormatDateTime FormatDateTime = new TFormatDateTime("Datum: %C%Y-%M-%D", TFormatDateTime.CreateNoId.NoId);
            try {
                // These two sections are closed innermost-first: the second is closed at the
                // JournalSection end and the first at the JournalEntrySection end. The section
                // opened after the voucher heading closes at the JournalEntryId end, so only the
                // rows between those two calls repeat inside a voucher.
                LoopSectionBegin();
                LoopSectionBegin();
                if (IsCompact()) {
                    // Paired with NoPgBreakEnd after the totals, so a voucher's heading, rows and
                    // sums are kept on one page.
                    NoPgBreakBegin();
                    DateTimeFieldPrint( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.Date,-1),MaxTextWidth(),"BM",ReportTypesUnit.TTabAlignment.taLeftJustify,FormatDateTime);
                    TextPrint("Ver nr:",GlueToRightMargin() - 30,"BM",ReportTypesUnit.TTabAlignment.taLeftJustify);
                    TextFieldPrint( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.Identity,-1),GlueToRightMargin() - 16,"BM",ReportTypesUnit.TTabAlignment.taLeftJustify,false,-1,null);
                    // The memo width of MaxTextWidth() - 5 leaves a 5 mm gap before the account
                    // column.
                    MemoAddrPrint( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.Name,-1),0,MaxTextWidth() - 5,"BM",ReportTypesUnit.TRowSpacing.rsStandard,12,true);
                }
                else {
                    DateTimeFieldPrint( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.Date,-1),0,"BL",ReportTypesUnit.TTabAlignment.taLeftJustify,FormatDateTime);
                    TextPrint("Ver nr:",GlueToRightMargin() - 30,"BL",ReportTypesUnit.TTabAlignment.taLeftJustify);
                    TextFieldPrint( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.Identity,-1),GlueToRightMargin() - 16,"BL",ReportTypesUnit.TTabAlignment.taLeftJustify,false,-1,null);
                    NewRow();
                    // In normal mode each voucher prints its own caption row after a blank row,
                    // because Header only prints captions in compact mode.
                    NewRow();
                    InsertListCaptions();
                    NewRow();
                    MemoAddrPrint( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.Name,-1),0,MaxTextWidth() - 5,"BM",ReportTypesUnit.TRowSpacing.rsStandard,12,true);
                }
                NewRow();
                LoopSectionBegin();
                // One row per item of the innermost section: account, object values, debit and
                // credit, then a wrapped description in the text column.
                TextFieldPrint( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.AccountNoAndName,-1),MaxTextWidth(),"NM",ReportTypesUnit.TTabAlignment.taLeftJustify,false,-1,null);
                InsertAccountingObjectValues(MaxTextWidth() + 15);
                NumberFieldPrint( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.Debet,-1),GlueToRightMargin() - 25,"NM",ReportTypesUnit.TTabAlignment.taRightJustify,FormatFloat,false);
                NumberFieldPrint( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.Credit,-1),GlueToRightMargin(),"NM",ReportTypesUnit.TTabAlignment.taRightJustify,FormatFloat,false);
                MemoAddrPrint( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.Description,-1),0,MaxTextWidth() - 5,"NM",ReportTypesUnit.TRowSpacing.rsStandard,12,true);
                LoopSectionEnd( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.JournalEntryId,-1),null,DataProviderTypesUnit.TDataProviderSortOrder.dpsoNone,null);
                TextPrint("",0,"NM",ReportTypesUnit.TTabAlignment.taLeftJustify);
                TextPrint("",MaxTextWidth(),"NM",ReportTypesUnit.TTabAlignment.taLeftJustify);
                InsertBlanksInAccountTypesColumns(MaxTextWidth() + 15);
                // Dashes are right-justified under the debit and credit columns so they line up
                // with the amounts.
                TextPrint("---------------------",GlueToRightMargin() - 25,"NM",ReportTypesUnit.TTabAlignment.taRightJustify);
                TextPrint("---------------------",GlueToRightMargin(),"NM",ReportTypesUnit.TTabAlignment.taRightJustify);
                NewRow();
                TextPrint("Summa",0,"BM",ReportTypesUnit.TTabAlignment.taLeftJustify);
                TextPrint("",MaxTextWidth(),"BM",ReportTypesUnit.TTabAlignment.taLeftJustify);
                InsertBlanksInAccountTypesColumns(MaxTextWidth() + 15);
                // Printed after the innermost section closes, so the totals appear once per
                // voucher rather than once per row.
                NumberFieldPrint( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.SumDebet,-1),GlueToRightMargin() - 25,"BM",ReportTypesUnit.TTabAlignment.taRightJustify,FormatFloat,false);
                NumberFieldPrint( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.SumCredit,-1),GlueToRightMargin(),"BM",ReportTypesUnit.TTabAlignment.taRightJustify,FormatFloat,false);
                NewRow();
                NewRow();
                // Compact mode only ends the no-break block, so vouchers follow one another;
                // normal mode starts a new page after every voucher.
                if (IsCompact()) NoPgBreakEnd();
                else NewPage();
                LoopSectionEnd( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.JournalSection,-1),null,DataProviderTypesUnit.TDataProviderSortOrder.dpsoNone,null);
                LoopSectionEnd( new TJournalEntriesAddress(TJournalEntriesAddress.TKind.JournalEntrySection,-1),null,DataProviderTypesUnit.TDataProviderSortOrder.dpsoNone,null);
                // In compact mode the signature block prints once after all vouchers and is kept
                // unsplit; in normal mode Footer prints it instead.
                if (IsCompact()) {
                    NoPgBreakBegin();
                    InsertSignings();
                    NoPgBreakEnd();
                }
            }
            finally
            {
                FormatFloat.Free();
                FormatDateTime.Free();
            }
        }

        public override void Footer(int aPage)
        {
            // Footer runs per page, so in normal mode every page carries the signature block.
            if (!IsCompact()) {
                NewRow();
                NewRow();
                InsertSignings();
            }
        }

        public override void FinalizationAfterPrint()
        {
            // Runs the base finalization first and then empties the data provider's items.
            base.FinalizationAfterPrint();
            FDataProvider.ClearItems();
        }

        /// <summary>
        /// Fixed width in millimetres subtracted in MaxTextWidth.
        /// </summary>
        public static int ReportWidthWithoutColumnsMM()
        {
            return 155;
        }

        /// <summary>
        /// One report instance is built and reused for every printout. Preview ignores
        /// NumberOfPrintOuts, and printing loops from 1 to NumberOfPrintOuts, so 0 or a negative
        /// count prints nothing.
        /// </summary>
        public static void Execute(DataProviderInterfaceUnit.IDataProvider DataProvider,TJournalEntriesDataProviderItem.TSettings Settings,bool Preview,[DefaultParameterValue(1)] int NumberOfPrintOuts)
        {
            ReportTypesUnit.IRendableReportData vReport = new TJournalVoucherReport(DataProvider,Settings);
            if (Preview) TReportGeneratorManager.GetInstance().Preview(vReport);
            else {
                int i;
                for (i = 1;
                    i <= NumberOfPrintOuts;
                    i++ ) TReportGeneratorManager.GetInstance().Print(vReport,null);
            }

        }

        /// <summary>
        /// Builds the text in two parts. For example, with specific journals A to B and all entries
        /// selected, the result is "Ver.serier fr/t: A - B.  Alla ver. ".
        /// </summary>
        private static string GetJournalRangeText(TJournalVoucherReport Self)
        {
            string Result = "";
            if (Self.FSettings.AllJournals) Result = "Alla ver.serier.";
            else Result = Result + "Ver.serier fr/t: " + Self.FSettings.JournalIdAsFrom + " - " + Self.FSettings.JournalIdUpTo + ".";
            if (Self.FSettings.AllJournalEntries) Result = Result + "  Alla ver. ";
            else Result = Result + "  Ver. fr/t: " + Self.FSettings.JournalEntryIdAsFrom + " - " + Self.FSettings.JournalEntryIdUpTo;
            return Result;
        }

        /// <summary>
        /// Returns an empty string unless UseJournalEntryOriginIds is set, so the header then
        /// prints an empty cell.
        /// </summary>
        private static string GetOriginText(TJournalVoucherReport Self)
        {
            string Result = "";
            if (Self.FSettings.UseJournalEntryOriginIds) Result = "Ver. endast skapade i Renbenor Bokslut";
            return Result;
        }
    }

}
