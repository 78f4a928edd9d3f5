using System.Collections.Generic;
using System.IO;
using System.Linq;
using Borland.Delphi;
using Borland.Vcl;
using SimpleObjects;
using Xunit;

namespace Tests
{
    /// <summary>001 key ratios: the Swedish key ratios (TAuditKeyRatioManager with TAuditKeyRatioSve) computed from the file's accounts.</summary>
    [Collection("Licence")]
    public class KeyRatio001Tests
    {

        [Theory]
        [InlineData("2021-12-31", 20.6)]
        [InlineData("2019-12-31", 21.4)]
        [InlineData("2015-12-31", 22.0)]
        [InlineData("2010-12-31", 26.3)]
        public void TaxRateFollowsTheEndOfTheYear(string yearEnd, double rate)
        {
            var s = Audit001.NewFile();
            CompDataUnit.TCompData.SetFinancialYear(s, yearEnd.Substring(0, 4) + "-01-01", yearEnd);
            var value = new TDoubleObject(0);
            var answered = new TBooleanObject(false);
            s.AuditKeyRatioManager.BasKeyRatioEvent("LS", 0, value, answered);
            Assert.True(answered.Value);
            Assert.Equal(rate, value.Value, 3);
        }

        [Fact]
        public void OtherTermsAndAnsweredTermsAreLeftAlone()
        {
            var s = Audit001.NewFile();
            var value = new TDoubleObject(7);
            var answered = new TBooleanObject(false);
            s.AuditKeyRatioManager.BasKeyRatioEvent("R1", 0, value, answered);
            Assert.False(answered.Value);
            answered.Value = true;
            s.AuditKeyRatioManager.BasKeyRatioEvent("LS", 0, value, answered);
            Assert.Equal(7, value.Value);
        }

        /// <summary>A Norwegian file's key ratio "Sum gjeld" (A30, as its key-ratio manager calculates it for the key-ratio
        /// page) is the long-term plus the short-term debt (B17 + B18), not the fixed assets plus the stock (B5 + B6).</summary>
        [Fact]
        public void NorwegianTotalDebtIsTheLongAndTheShortTermDebt()
        {
            var s = Audit001.FileWithKeyRatios(("B5", "Anleggsmidler", 1000), ("B6", "Varelager", 500), ("B17", "Langsiktig gjeld", 300), ("B18", "Kortsiktig gjeld", 200));
            ((MvModelUnit.TIntMd)s.ModelManager.GetModelWithAddress("/root/language-id")).Value = 1044; // a file of the Norwegian program
            Assert.Equal(500, new AuditKeyRatioUnit.TAuditKeyRatioManager(s).GetCalculatedValue("A30", 0));
        }

        static IEnumerable<TControl> Controls(TWinControl w) => Enumerable.Range(0, w.ControlCount).Select(w.get_Controls).SelectMany(c => new[] { c }.Concat(c is TWinControl x ? Controls(x) : new TControl[0]));

        /// <summary>The "Nyckeltal" page's key-ratio button (TKeyRatio_Frame.KeyRatioButtonClick) opens the dialog on its first tab, the
        /// basic key ratios, with the file's values (the file's key-ratio set given here, as KeyOnPlan001 does: G1 for 2023).</summary>
        [Fact]
        public void KeyRatioDialogShowsTheFilesKeyRatios()
        {
            var s = Audit001.FileWithKeyRatio("G1", "Avkastning", 12.5);
            List<TControl> shown = null;
            TCustomForm.ShowModalHook = f => shown = Controls(f).ToList();
            try { KeyRatioDlgUnit.TKeyRatioDlgForm.ShowDialog(KeyRatioDlgUnit.TKeyRatioDlgForm.la.bsc, s, KeyRatioDlgUnit.TKeyRatioDialogType.krdtKeyRatio, false); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.Contains("Avkastningsstruktur", shown.OfType<TLabel>().Select(l => l.Caption));
            var g1 = Assert.Single(shown.OfType<MvModelViewControlsUnit.TFloatMvEdit>(), e => e.Address == "key-ratio-engine/term-list/G1/value-list[1]/value");
            Assert.Equal(12.5, g1.Value);
        }

        /// <summary>The file joins its key-ratio manager's printouts (TAuditStorageUnit.InitKeyRatioModelManager): the dialog's Print
        /// (its print options accepted) and the comparative report (the file's ratio beside a comparative file's median) reach the printer
        /// stand-in's PDF with the file's ratio; the print tree gives its key-ratio node.</summary>
        [Fact]
        public void KeyRatioPrintoutsSendTheFilesRatiosToThePrinter()
        {
            var s = Audit001.FileWithKeyRatio("G1", "Avkastning", 12.5);
            var km = s.KeyRatioManager;
            TCustomForm.ShowModalHook = f => // the user presses Print, then OK on the report's options (001 TKeyRatioReportHelper.Print)
            {
                if (f is KeyRatioDlgUnit.TKeyRatioDlgForm d) d.PrintButton.Click();
                else ((KeyRatioReportOptionFormUnit.TKeyRatioReportOptionForm)f).OkButton.Click();
            };
            try { Assert.Contains("(12.50)", Audit001.Printed(() => KeyRatioDlgUnit.TKeyRatioDlgForm.ShowDialog(KeyRatioDlgUnit.TKeyRatioDlgForm.la.bsc, s, KeyRatioDlgUnit.TKeyRatioDialogType.krdtKeyRatio, false))); }
            finally { TCustomForm.ShowModalHook = null; }

            var country = KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvCountry; // a comparative file for 2023, as its frame adds one
            km.KeyRatioEngineModel().ComparativeFiles.AddComparativeFile(2023, country);
            km.KeyRatioEngineModel().ComparativeFiles.FindComparativeFile(2023, country).AddComparativeRow("G1", "Avkastning", "%", 9.75, 5, 15, true, true, true);
            var options = new KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions(KeyRatioListOfKeyRatioGroupsUnitSVE.Units.KeyRatioListOfKeyRatioGroupsUnitSVE.FactoryListOfKeyRatioGroupsSVE(KeyRatioListOfKeyRatioGroupsUnitSVE.TKeyRatioGroupsTypeSVE.krgtKeyRatio, out _), "", false)
                { ReportName = "Jämförelsetal", ComparativeYear = 2023, ComparativeType = country, ShowKeyRatioValuesInComparativeMode = true };
            string pdf = Audit001.Printed(() => km.PrintComparativeReport(s.GetDataProvider(), options, KeyRatioUtilityClassesUnit.TKeyRatioReportType.krtStandard, "", CyveviaSystemTypes.TReportBehaviour.rbPreviewNormal, 1, null));
            Assert.Contains("(9,75)", pdf); // the median, and beside it the file's ratio
            Assert.Contains("(12,50)", pdf);
            Assert.IsType<KeyRatioPrintTreeUnit.TKeyRatioPrintTree>(km.GetKeyRatioPrintTree(options, KeyRatioUtilityClassesUnit.TKeyRatioReportType.krtDetailed, null));
        }

        /// <summary>The comparative report's settings (TComparativeValuesPrintTree.OpenSettingsDialog): OK takes the comparative file the
        /// user picks and the file's year to compare.</summary>
        [Fact]
        public void ComparativeReportSettingsTakeThePickedComparativeFile()
        {
            var s = Audit001.FileWithKeyRatio("G1", "Avkastning", 12.5);
            var engine = s.KeyRatioManager.KeyRatioEngineModel();
            var country = KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvCountry;
            engine.ComparativeFiles.AddComparativeFile(2022, country);
            engine.ComparativeFiles.AddComparativeFile(2023, country);
            var options = new KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions(KeyRatioListOfKeyRatioGroupsUnitSVE.Units.KeyRatioListOfKeyRatioGroupsUnitSVE.FactoryListOfKeyRatioGroupsSVE(KeyRatioListOfKeyRatioGroupsUnitSVE.TKeyRatioGroupsTypeSVE.krgtKeyRatio, out _), "", false)
                { ComparativeYear = 2022, ComparativeType = country, CompareToKeyRatioYear = 2023 };
            TCustomForm.ShowModalHook = f =>
            {
                var d = (KeyRatioComparativeValuesReportsSettingsDlgUnit.TComparativeValuesReportSettingsForm)f;
                d.ComparativeYearsComboBox.ItemIndex = d.ComparativeYearsComboBox.Items.IndexOf("2023, " + engine.ComparativeFiles.TypeOfComparativeValuesToStr(country));
                d.OKButton.Click();
            };
            try { Assert.True(KeyRatioComparativeValuesReportsSettingsDlgUnit.TComparativeValuesReportSettingsForm.ShowDlg(KeyRatioComparativeValuesReportsSettingsDlgUnit.TComparativeValuesReportSettingsForm.TMetaClass.Instance, options, engine, KeyRatioUtilityClassesUnit.TKeyRatioReportType.krtStandard, false, true)); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.Equal((2023, 2023), (options.ComparativeYear, options.CompareToKeyRatioYear));
        }

        /// <summary>The settings preselect the saved year to compare (the years stand latest first), so OK keeps it.</summary>
        [Fact]
        public void ComparativeReportSettingsKeepTheSavedYearToCompare()
        {
            var m = KeyRatioTests.Manager();
            m.LoadDefaultKeyRatio(false, -1);
            m.AddFinancialYear(new TDateTime(2024, 1, 1), new TDateTime(2024, 12, 31));
            m.AddFinancialYear(new TDateTime(2025, 1, 1), new TDateTime(2025, 12, 31));
            var options = new KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions(new TObjectList(), "", false) { CompareToKeyRatioYear = 2024 };
            TCustomForm.ShowModalHook = f => ((KeyRatioComparativeValuesReportsSettingsDlgUnit.TComparativeValuesReportSettingsForm)f).OKButton.Click();
            try { Assert.True(KeyRatioComparativeValuesReportsSettingsDlgUnit.TComparativeValuesReportSettingsForm.ShowDlg(KeyRatioComparativeValuesReportsSettingsDlgUnit.TComparativeValuesReportSettingsForm.TMetaClass.Instance, options, m.KeyRatioEngineModel(), KeyRatioUtilityClassesUnit.TKeyRatioReportType.krtStandard, false, true)); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.Equal(2024, options.CompareToKeyRatioYear);
        }

        [Fact]
        public void DetailedReportPrintsEachRatiosChartAndItsYearsValues()
        {
            Host001.Start(); // the chart engine, as App gives it
            var m = KeyRatioTests.Manager(); // Sales, Profit and Margin = Profit/Sales*100
            m.LoadDefaultKeyRatio(false, -1);
            m.AddFinancialYear(new Borland.Delphi.TDateTime(2025, 1, 1), new Borland.Delphi.TDateTime(2025, 12, 31));
            m.UpdateCalculatedRowByIndex(0, "Sales", 200);
            m.UpdateCalculatedRowByIndex(0, "Profit", 50);
            m.GetTermModel("Margin").Selected = true;
            var settings = new KeyRatioUtilityClassesUnit.TKeyRatioSettingList();
            settings.Add(new KeyRatioUtilityClassesUnit.TKeyRatioSetting("Margin", false));
            var groups = new Borland.Vcl.TObjectList();
            groups.Add(new KeyRatioUtilityClassesUnit.TKeyRatioGroup("Lönsamhet", settings));
            var options = new KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions(groups, "", false) { FirstFinancialYearStart = new Borland.Delphi.TDateTime(2025, 1, 1), LastFinancialYearEnd = new Borland.Delphi.TDateTime(2025, 12, 31) };
            var report = new KeyRatioReportsUnit.TKeyRatioReport(new DataProviderUnit.TDataProvider(), new MvModelUnit.TModelManager(null) { Model = m.KeyRatioEngineModel() }, options,
                KeyRatioUtilityClassesUnit.TKeyRatioReportType.krtDetailed, "Nyckeltal");
            report.InitReport();
            string f = Audit001.Temp("kr.txt");
            ExportToFile_TabSeparated_Unit.TExportTabSeparatedFile.SendAllPagesToTabSeparatedFile(report, f);
            Assert.Contains("20250101 - 20251231\t25.00\t", System.IO.File.ReadAllLines(f)); // the chart's year and value under it
        }
    }
}
