/*
 * Builds the basic-checks report for the latest SIE or file import stored in the storage unit's
 * import history. The constructor reads the history once into a ReportSettings value that decides
 * page orientation and whether the missing or duplicate verification-number columns appear. Body
 * and PrintNoPageBreakReportPart both pass those settings to PrintBodyContent, which writes a
 * file-information section and then a table with one row per journal series. InitializeBeforePrint
 * registers red copies of the NM and BM fonts as RNM and RBM, which the table uses to flag
 * unbalanced series and the number lists. The static Print previews or prints a new instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DataProviderInterfaceUnit;
using AlreVia;
using WeltaTix.Classes;

namespace WeltaTix.Modules.Imports.Sie
{
    public class SieImportControlReport : AuditPrint.TAuditPrintout
    {
        #region Private fields
        /// <summary>
        /// X positions of the ledger table columns. col7 and col8 receive the missing and duplicate
        /// number lists; when only one list is printed it goes in col7.
        /// </summary>
        private const int col1 = 0;
        private const int col2 = 35;
        private const int col3 = 70;
        private const int col4 = 105;
        private const int col5 = 140;
        private const int col6 = 175;
        private const int col7 = 180;
        private const int col8 = 225;
        /// <summary>
        /// Filled once in the constructor; the flags and maxLength stay as they were at
        /// construction for every later print call.
        /// </summary>
        private ReportSettings reportSettings;

        /// <summary>
        /// Everything the body needs: the history (null when there is no import), whether any
        /// series has missing or duplicate numbers, and the character budget for each list cell.
        /// </summary>
        public struct ReportSettings
        {
            public WeltaTix.Modules.Imports.Sie.ImportHistory importHistory; 
            public bool missingJournalExists;
            public bool duplicateJournalExists;
            public int maxLength; //determines how many journal verification numbers should force the line to be wrapped
        }
        #endregion

        /// <summary>
        /// Builds a new report from the storage unit's data provider and gives it to the report
        /// generator singleton as a preview or a print job.
        /// </summary>
        public static void Print(AuditStorageUnit.TAuditStorageUnit storageUnit, bool preview)
        {
            IDataProvider dataProvider = storageUnit.GetDataProvider();

            ReportTypesUnit.IRendableReportData report = new SieImportControlReport(dataProvider, storageUnit);

            if (preview)
                ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(report);
            else
                ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(report);
        }

        public SieImportControlReport(DataProviderInterfaceUnit.IDataProvider dataProvider,
            AuditStorageUnit.TAuditStorageUnit storageUnit)
            : base(dataProvider, "GRUNDLÄGGANDE KONTROLLER", "", storageUnit)
        {
            // The as-cast gives null when the history is not an ImportHistory, and
            // InitReportSettings then treats it as no import.
            reportSettings = InitReportSettings(storageUnit.AuditManager.ImportHistory as ImportHistory);
            // Landscape with 15-unit margins is used only when a list column beyond col6 will be
            // printed; otherwise the page stays portrait.
            if (reportSettings.missingJournalExists || reportSettings.duplicateJournalExists)
            {
                DefaultPageOrientation = Borland.Vcl.TPrinterOrientation.poLandscape;
                DefaultUserLeftMargin = 15;
                DefaultUserTopMargin = 15;
                DefaultUserRightMargin = 15;
                DefaultUserBottomMargin = 15;
            }
            else
                DefaultPageOrientation = Borland.Vcl.TPrinterOrientation.poPortrait;
        }

        public override void Header(int page)
        {
            base.Header(page);
        }

        public override void Footer(int page)
        {
            base.Footer(page);
        }


        public override void Body()
        {
            PrintBodyContent(reportSettings, this);
        }

        /// <summary>
        /// Static so it can write into any TAuditPrintout: this report when called from Body, or
        /// the shared no-page-break report.
        /// </summary>
        private static void PrintBodyContent(ReportSettings reportSettings, AuditPrint.TAuditPrintout Report)
        {
            // Without import history only this one line is printed and both sections are skipped,
            // so later code can assume importHistory is not null.
            if (reportSettings.importHistory == null)
            {
                Report.TextPrint("Ingen SIE eller fil import är gjord", 0, "BM");
                return;
            }

            WriteFileInfo(reportSettings, Report);
            WriteLedgerInfo(reportSettings, Report);
        }

        /// <summary>
        /// Writes the same body into another printout, using the settings taken by this instance's
        /// constructor.
        /// </summary>
        public void PrintNoPageBreakReportPart(MvNavigationTreeUnit.TCommandItemMd ItemMd, AuditPrint.TAuditPrintout Report)
        {
            ReportSettings reportSettings = this.reportSettings;
            PrintBodyContent(reportSettings, Report);
        }

        public override void InitializeBeforePrint()
        {
            base.InitializeBeforePrint();
            // The red fonts are added on each initialization, after the base has run.
            InitFonts();
        }

        /// <summary>
        /// Returns a new font item with the Id, Style, Name and size of the font registered as
        /// fontId, or null if none is. The copy lets the caller recolor and rename it without
        /// touching the original, and Color is left for the caller to set.
        /// </summary>
        private ReportCommonUnit.TFontItem GetCopy(string fontId)
        {
            ReportCommonUnit.TFontItem font = FontList.Find(fontId);
            if (font != null)
            {
                var copy = new ReportCommonUnit.TFontItem
                {
                    Id = font.Id,
                    Style = font.Style,
                    Name = font.Name
                };
                copy.set_Size(font.get_Size());
                return copy;
            }
            return null;
        }

        /// <summary>
        /// Registers red variants under the original ID prefixed with R, so NM becomes RNM and BM
        /// becomes RBM. A missing source font is skipped without error, so RNM or RBM exist only if
        /// NM or BM do.
        /// </summary>
        private void InitFonts()
        {
            ReportCommonUnit.TFontItem font = GetCopy("NM");
            if (font != null)
            {
                font.Color = Borland.Vcl.TColor.clRed; // red
                font.Id = $"R{font.Id}";
                FontList.Add(font);
            }

            font = GetCopy("BM");
            if (font != null)
            {
                font.Color = Borland.Vcl.TColor.clRed; // red
                font.Id = $"R{font.Id}";
                FontList.Add(font);
            }
        }

        /// <summary>
        /// Prints the section title, two row breaks and the column captions. The list captions make
        /// the same three-way choice as the data rows in WriteLedgerInfo, so each caption sits over
        /// its values.
        /// </summary>
        private static void WriteLedgerInforHeader(ReportSettings reportSettings, AuditPrint.TAuditPrintout Report)
        {
            Report.TextPrint("VERIFIKATIONER", 0, "BM");
            Report.NewRow();
            Report.NewRow();
            Report.TextPrint("Serie", col1, "BM");
            Report.TextPrint("Ver.nr intervall", col2, "BM", ReportTypesUnit.TTabAlignment.taRight);
            Report.TextPrint("Antal verifikationer", col3, "BM", ReportTypesUnit.TTabAlignment.taRight);
            Report.TextPrint("Antal transaktioner", col4, "BM", ReportTypesUnit.TTabAlignment.taRight);
            Report.TextPrint("Summa debet", col5, "BM", ReportTypesUnit.TTabAlignment.taRight);
            Report.TextPrint("Summa kredit", col6, "BM", ReportTypesUnit.TTabAlignment.taRight);

            if (reportSettings.missingJournalExists && reportSettings.duplicateJournalExists)
            {
                Report.TextPrint("Saknade ver.nr", col7, "RBM", ReportTypesUnit.TTabAlignment.taLeft);
                Report.TextPrint("Dubbletter ver.nr", col8, "RBM", ReportTypesUnit.TTabAlignment.taLeft);
            }
            else if (reportSettings.missingJournalExists)
            {
                Report.TextPrint("Saknade ver.nr", col7, "RBM", ReportTypesUnit.TTabAlignment.taLeft);
            }
            else if (reportSettings.duplicateJournalExists)
            {
                Report.TextPrint("Dubbletter ver.nr", col7, "RBM", ReportTypesUnit.TTabAlignment.taLeft);
            }
            // The header row is closed with a row frame whose first cell has a gray background
            // value; finally frees the frame even if NewRow throws.
            SelvoLia.TCyveviaRowFrame MyRowFrame = new SelvoLia.TCyveviaRowFrame();
            try
            {
                MyRowFrame[0].GrayBackground = 10;
                Report.NewRow(MyRowFrame);
            }
            finally { MyRowFrame.Free(); }
        }

        /// <summary>
        /// Joins the items with commas until adding the next item would exceed maxLength, then
        /// appends "..." and stops. With maxLength 10 and items 101, 102, 105, 110: "101,102" has
        /// length 7 and 7+3 = 10 is not over, giving "101,102,105"; then 11+3 = 14 &gt; 10 appends
        /// "...". Commas are not counted in the check, so the result can exceed maxLength, and a
        /// first item longer than maxLength gives just "...".
        /// </summary>
        private static string GetListString(List<string> list, int maxLength)
        {
            if (list.Count <= 0) return "";

            String ListString = "";
            foreach (String Item in list)
            {
                if (ListString.Length + Item.Length > maxLength)
                {
                    ListString += "...";
                    break;
                }
                ListString = string.IsNullOrEmpty(ListString) ? Item : ListString + "," + Item;
            }
            return ListString;
        }

        private static void WriteLedgerInfo(ReportSettings reportSettings, AuditPrint.TAuditPrintout Report)
        {
            // Two fixed decimals with a comma separator, so 12.5 prints as 12,50.
            FormatListUnit.TFormatFloat formatFloat = new FormatListUnit.TFormatFloat
			{ 
				ShowZero = CyveviaFormattingUnit.TShowZero.szShowZero, 
				ShowThousandOptions = CyveviaFormattingUnit.TShowThousandOptions.stoNoSpace,
				ShowThousandCustom = "",
				ChangeSign = false,
				MinDec = 2,
				MaxDec = 2,
				DecSeparator = CyveviaFormattingUnit.TDecimalSeparator.sepComma
            };

            // The table, header included, appears only when the latest import has at least one
            // per-series entry.
            if (reportSettings.importHistory.LatestDetailImportInfo != null && reportSettings.importHistory.LatestDetailImportInfo.Count > 0)
            {
                WriteLedgerInforHeader(reportSettings, Report);
                foreach (ISieImportControlServiceUnit.IJournalImportInfo item in reportSettings.importHistory.LatestDetailImportInfo)
                {
                    Report.TextPrint(item.Journal, col1, "NM");
                    Report.TextPrint($"{item.IntervallStart}-{item.IntervallEnd}", col2, "NM", ReportTypesUnit.TTabAlignment.taRight);
                    Report.TextPrint(item.NoOfJournalEntries.ToString(), col3, "NM", ReportTypesUnit.TTabAlignment.taRight);
                    Report.TextPrint(item.NoOfLedgerEntries.ToString(), col4, "NM", ReportTypesUnit.TTabAlignment.taRight);
                    // Debit and credit are printed in red when they differ by more than 0.005,
                    // which allows for rounding in the double sums: 100.00 against 100.004 stays
                    // normal, 100.00 against 100.01 turns red.
                    if (Math.Abs(item.SumDebit - item.SumCredit) > 0.005)
                    {
                        Report.NumberPrint(item.SumDebit, col5, "RNM", ReportTypesUnit.TTabAlignment.taRight, formatFloat);
                        Report.NumberPrint(item.SumCredit, col6, "RNM", ReportTypesUnit.TTabAlignment.taRight, formatFloat);
                    }
                    else
                    {
                        Report.NumberPrint(item.SumDebit, col5, "NM", ReportTypesUnit.TTabAlignment.taRight, formatFloat);
                        Report.NumberPrint(item.SumCredit, col6, "NM", ReportTypesUnit.TTabAlignment.taRight, formatFloat);
                    }
                    // Same column choice as the header: both lists go to col7 and col8, or the
                    // single existing list goes to col7.
                    if (reportSettings.missingJournalExists && reportSettings.duplicateJournalExists)
                    {
                        Report.TextPrint(GetListString(item.MissingJournalEntryIds, reportSettings.maxLength), col7, "RNM", ReportTypesUnit.TTabAlignment.taLeft);
                        Report.TextPrint(GetListString(item.DoubbleJournalEntryIds, reportSettings.maxLength), col8, "RNM", ReportTypesUnit.TTabAlignment.taLeft);
                    }
                    else if (reportSettings.missingJournalExists)
                    {
                        Report.TextPrint(GetListString(item.MissingJournalEntryIds, reportSettings.maxLength), col7, "RNM", ReportTypesUnit.TTabAlignment.taLeft);
                    }
                    else if (reportSettings.duplicateJournalExists)
                    {
                        Report.TextPrint(GetListString(item.DoubbleJournalEntryIds, reportSettings.maxLength), col7, "RNM", ReportTypesUnit.TTabAlignment.taLeft);
                    }
                    Report.NewRow();
                }
            }
        }

        /// <summary>
        /// Prints the import summary lines, each value at a fixed X position after its label,
        /// followed by an extra empty row before the table.
        /// </summary>
        private static void WriteFileInfo(ReportSettings reportSettings, AuditPrint.TAuditPrintout Report)
        {
            Report.TextPrint("INFO OM IMPORTERAD FIL", 0, "BM");
            Report.NewRow();
            Report.NewRow();

            // Joins the formatted import time, the method label and the application that produced
            // the data into one line.
            string lastTimeMadeStr = string.Format("{1} via {2} från {3}", reportSettings.importHistory.LatestImportMadeByUser, GetFormatedDate(reportSettings.importHistory.LatestImportTime), GetImportMethodText(reportSettings.importHistory.LatestImportMethod), reportSettings.importHistory.LatestImportDataGeneratedByAppication);
            Report.TextPrint("Importerad ", 0, "NM");
            Report.TextPrint(lastTimeMadeStr, 16, "BM");
            Report.NewRow();

            Report.TextPrint("Filen avser räkenskapsåret", 0, "NM");
            string periodDate = string.Format("{0} - {1}", GetFormatedDate(reportSettings.importHistory.LatestImportPeriodStart), GetFormatedDate(reportSettings.importHistory.LatestImportPeriodEnd));
            Report.TextPrint(periodDate, 40, "BM");
            Report.NewRow();

            string noOfEntries = string.Format("{0} verifikationer och {1} transaktioner", reportSettings.importHistory.LatestImportedJournalEntries, reportSettings.importHistory.LatestImportedLedgerEntries);
            Report.TextPrint("Filen innehåller", 0, "NM");
            Report.TextPrint(noOfEntries, 23, "BM");
            Report.NewRow();
           
            // The last-transaction line appears only for dates after 1900-01-01, so an unset
            // DateTime such as the default 0001-01-01 is left out.
            if (reportSettings.importHistory.LatestLastImportedLedgerEntryDate > new DateTime(1900,01,01))
            {
                Report.TextPrint("Sista transaktion i filen är från", 0, "NM");
                Report.TextPrint(GetFormatedDate(reportSettings.importHistory.LatestLastImportedLedgerEntryDate), 43, "BM");
                Report.NewRow();
            }

            Report.NewRow();

        }

        /// <summary>
        /// Maps each import method to its label; None and any value not listed give an empty
        /// string.
        /// </summary>
        private static string GetImportMethodText(ISieImportControlServiceUnit.TImportMethod importMethod)
        {
            if (importMethod == ISieImportControlServiceUnit.TImportMethod.NormalSieImport) return "SIE-fil";
            else if (importMethod == ISieImportControlServiceUnit.TImportMethod.TextFileImport) return "Text-fil";
            else if (importMethod == ISieImportControlServiceUnit.TImportMethod.AnyFileImport) return "Annan";
            else if (importMethod == ISieImportControlServiceUnit.TImportMethod.None) return "";

            return "";
        }

        private static string GetFormatedDate(DateTime date)
        {
            // Formats the date part as yyyy-MM-dd, independent of the machine's culture.
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private static ImportHistory GetImportHistory(AuditStorageUnit.TAuditStorageUnit storageUnit)
        {
            if (storageUnit != null)
                return storageUnit.AuditManager.ImportHistory as ImportHistory;
            return null;
        }
        /// <summary>
        /// With null history both flags stay false and maxLength stays 0, which is never used
        /// because PrintBodyContent returns first. Otherwise maxLength is 22 with two list columns
        /// and 44 with one or none.
        /// </summary>
        private static ReportSettings InitReportSettings(ImportHistory importHistory)
        {
            ReportSettings settings = new ReportSettings();
            settings.missingJournalExists = false;
            settings.duplicateJournalExists = false;
            settings.importHistory = importHistory;
            if (importHistory == null) return settings;

            if (importHistory.LatestDetailImportInfo != null)
            {
                ISieImportControlServiceUnit.IJournalImportInfo matchItem;
                // Each loop stops at the first series with a non-empty list, so a flag records
                // only whether any series has missing or duplicate numbers.
                foreach (var item in importHistory.LatestDetailImportInfo.Where(item => item.MissingJournalEntryIds.Count > 0))
                {
                    matchItem = item;
                    settings.missingJournalExists = true;
                    break;
                }

                foreach (var item in importHistory.LatestDetailImportInfo.Where(item => item.DoubbleJournalEntryIds.Count > 0))
                {
                    matchItem = item;
                    settings.duplicateJournalExists = true;
                    break;
                }
            }

            // when settings both missing and double journal ids then have two columns
            if (settings.missingJournalExists && settings.duplicateJournalExists)
                settings.maxLength = 22;
            else
                settings.maxLength = 44;

            return settings;
        }


    }
}
