/*
 * Prints the SIE import test results held by a SieImportControlViewModel as an audit printout.
 * Body walks seven result sections in a fixed order and skips any whose Source is empty. For each
 * printed section, PrintHeaderRow writes the heading and column captions and returns the x
 * positions where those captions were anchored. Each error's PrintRow then uses those positions to
 * lay out its own row. Two blank rows separate the sections.
 */
using AuditPrint;
using DataProviderInterfaceUnit;
using Cyvevia;
using AlreVia;
using ReportTypesUnit;
using System.Collections.Generic;
using WeltaTix.Modules.Imports.Sie;

namespace WeltaTix.Modules.Imports.Sie
{
    public class SieImportTestsReport : TAuditPrintout
    {
        /// <summary>
        /// View model whose test-info sections supply the headers, columns and error lists printed
        /// here.
        /// </summary>
        SieImportControlViewModel vm;

        public SieImportTestsReport(IDataProvider dataProvider, string reportName, SieImportControlViewModel vm,
            BaseAppStorageUnit.TBaseAppStorageUnit appStorageUnit)
            : base(dataProvider, reportName, "", appStorageUnit)
        {
            this.vm = vm;
        }

        /// <summary>
        /// Prints the section heading across to the right margin and, when PrintRows is set, one
        /// caption line. Pos is the running left edge: a left-aligned caption is anchored at Pos, a
        /// right-aligned one at Pos plus the column's print width, and Pos then moves on by that
        /// width. For widths 30 and 20, left then right, the captions anchor at 0 and 50 and
        /// posList is [0, 50]. Columns with any other alignment get no caption and no posList entry
        /// but still advance Pos. With PrintRows false, posList stays empty.
        /// </summary>
        private void PrintHeaderRow(TabInfo info, out List<double> posList)
        {
            LongTextPrint(info.Header, 0, GlueToRightMargin(), "BM");
            int Pos = 0;
            posList = new List<double>();
            if (info.PrintRows)
            {
                NewRow();
                foreach (ColumnInfo col in info.Columns)
                {
                    if (col.Alignment == Borland.Vcl.TAlignment.taLeftJustify)
                    {
                        TextPrint(col.Caption, Pos, "BM", TTabAlignment.taLeftJustify);
                        posList.Add(Pos);
                    }
                    else if (col.Alignment == Borland.Vcl.TAlignment.taRightJustify)
                    {
                        TextPrint(col.Caption, Pos + col.PrintColumnWidth, "BM", TTabAlignment.taRightJustify);
                        posList.Add(Pos + col.PrintColumnWidth);
                    }
                    Pos += col.PrintColumnWidth;
                }
                NewRow();
            }
        }

        public override void Body()
        {
            // posList is reassigned by each PrintHeaderRow call, so each section's rows use only
            // that section's column positions.
            List<double> posList;
            ISieImportControlServiceUnit.TSieImportError sieErr;

            if (vm.SieOpeningTestInfo.Source.Count > 0)
            {
                PrintHeaderRow(vm.SieOpeningTestInfo, out posList);
                foreach (ISieImportControlServiceUnit.TSieImportError err in vm.SieOpeningTestInfo.Source)
                {
                    sieErr = err;
                    sieErr.PrintRow(this, posList);
                }
                NewRow();
                NewRow();
            }
            if (vm.SieClosingTestInfo.Source.Count > 0)
            {
                PrintHeaderRow(vm.SieClosingTestInfo, out posList);
                foreach (ISieImportControlServiceUnit.TSieImportError err in vm.SieClosingTestInfo.Source)
                {
                    sieErr = err;
                    sieErr.PrintRow(this, posList);
                }
                NewRow();
                NewRow();
            }
            if (vm.SieFileYearTestInfo.Source.Count > 0)
            {
                PrintHeaderRow(vm.SieFileYearTestInfo, out posList);
                foreach (ISieImportControlServiceUnit.TSieImportError err in vm.SieFileYearTestInfo.Source)
                {
                    sieErr = err;
                    sieErr.PrintRow(this, posList);
                }
                NewRow();
                NewRow();
            }
            if (vm.SieKTYPInfo.Source.Count > 0)
            {
                PrintHeaderRow(vm.SieKTYPInfo, out posList);
                foreach (ISieImportControlServiceUnit.TSieImportError err in vm.SieKTYPInfo.Source)
                {
                    sieErr = err;
                    sieErr.PrintRow(this, posList);
                }
                NewRow();
                NewRow();
            }
            if (vm.DuplicatedVouchersInfo.Source.Count > 0)
            {
                PrintHeaderRow(vm.DuplicatedVouchersInfo, out posList);
                foreach (ISieImportControlServiceUnit.TSieImportError err in vm.DuplicatedVouchersInfo.Source)
                {
                    sieErr = err;
                    sieErr.PrintRow(this, posList);
                }
                NewRow();
                NewRow();
            }
            if (vm.IncorrectBalanceInfo.Source.Count > 0)
            {
                PrintHeaderRow(vm.IncorrectBalanceInfo, out posList);
                NewRow();
                NewRow();
            }
            if (vm.SieFileJournalEntryNotBalancedTestInfo.Source.Count > 0)
            {
                PrintHeaderRow(vm.SieFileJournalEntryNotBalancedTestInfo, out posList);
                foreach (ISieImportControlServiceUnit.TSieImportError err in vm.SieFileJournalEntryNotBalancedTestInfo.Source)
                {
                    sieErr = err;
                    sieErr.PrintRow(this, posList);
                }
                NewRow();
                NewRow();
            }
        }
    }
    
}
