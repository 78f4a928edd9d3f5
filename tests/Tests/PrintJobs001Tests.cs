using System;
using System.IO;
using System.Linq;
using AuditMvViewUnit;
using Borland.Vcl;
using DataModelTypes;
using MvModelUnit;
using MvPlanningUnit;
using PdfExportSettingsUnit;
using PdfGeneratorUnit;
using ReportGeneratorManagerUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 printing as 073's commands run it on the open document (its view, as 073's view manager makes it for the
    /// shown model): print to the printer (the Win32 stand-in's printer writes the printed pages as a PDF in WIN32STUB_PRINTDIR),
    /// preview, Send PDF, and the printer settings dialog.</summary>
    [Collection("Licence")]
    public class PrintJobs001Tests
    {
        const string Note = "Varulager på två ställen i Kvarnbo";

        /// <summary>A written PDF's text: its letters in the PDF's WinAnsi encoding (Latin-1 for å, ä, ö).</summary>
        static string PdfText(string pdf) => File.ReadAllText(pdf, System.Text.Encoding.GetEncoding("ISO-8859-1"));

        /// <summary>The planning meeting with a note, opened as the user opens it: the view 073 shows for it.</summary>
        static IMEPView OpenPlanningMeeting()
        {
            var s = Audit001.NewFile();
            var item = Audit001.Item(s, nameof(TMvPreparationMeetingModel));
            ((TStrMd)item.FormDataNeeded().FindModel("significant-event-text")).Value = Note;
            item.Execute();
            var model = Host001.Form.Model; // 073's view manager makes the shown model's view
            IMEPView view = model.GetModelManagerInterface().CreateView(null, model, Host001.Form.ShownOptions, null);
            view.SetModel(model, Host001.Form.ShownOptions);
            Assert.IsType<TAuditMvView>(view);
            return view;
        }

        /// <summary>073's PrintCommand.ReportPrintOrPreview: the active view's own Print(bool).</summary>
        static void Print(IMEPView view, bool preview) => view.GetType().GetMethod("Print", new[] { typeof(bool) }).Invoke(view, new object[] { preview });

        [Fact]
        public void PrintedDocument_ReachesThePrinterWithItsNote()
        {
            var view = OpenPlanningMeeting();
            Assert.Contains("(" + Note + ")", Audit001.Printed(() => Print(view, false)));
            Assert.False(TReportGeneratorManager.GetInstance().InPrintJob);
        }

        /// <summary>A code report of 40 short rows: one digit each.</summary>
        class RowsReport : AlreVia.TCyveviaReport
        {
            public RowsReport() : base(new DataProviderUnit.TDataProvider(), "Rows") { }
            public override void Body() { for (int i = 1; i <= 40; i++) { TextPrint((i % 10).ToString(), 10, "", ReportTypesUnit.TTabAlignment.tabLeft); NewRow(); } }
        }

        [Fact]
        public void ReportOfManyShortRows_PrintsWhole()
        {
            Audit001.NewFile();
            string printed = Audit001.Printed(() => Assert.True(TReportGeneratorManager.GetInstance().Print(new RowsReport(), null)));
            Assert.Equal(40, System.Text.RegularExpressions.Regex.Matches(printed, @"\(\d\) Tj T\*").Count);
        }

        [Fact]
        public void PrintWhoseStartHookThrows_LeavesTheNextPrintFree()
        {
            Audit001.NewFile();
            var m = TReportGeneratorManager.GetInstance();
            m.set_OnPreStartPrintJobEvent(() => throw new InvalidOperationException());
            try { Assert.False(m.Print(new RowsReport(), null)); }
            finally { m.set_OnPreStartPrintJobEvent(null); }
            Assert.Contains("(1) Tj", Audit001.Printed(() => Assert.True(m.Print(new RowsReport(), null))));
        }

        /// <summary>A report whose user presses the print job dialog's Cancel after its first row.</summary>
        class CancelledReport : RowsReport
        {
            public override void Body()
            {
                TextPrint("1", 10, "", ReportTypesUnit.TTabAlignment.tabLeft); NewRow();
                ((PrintJobDialogUnit.TPrintJobDialog)TReportGeneratorManager.GetInstance().PrinterDevice.PrintJobDialog).BtnCancel.Click();
                base.Body();
            }
        }

        [Fact]
        public void PrintJobDialogsCancel_AbortsThePrintJob()
        {
            Audit001.NewFile();
            Assert.Throws<InvalidOperationException>(() => Audit001.Printed(() => TReportGeneratorManager.GetInstance().Print(new CancelledReport(), null))); // no page reached the printer
        }

        [Fact]
        public void PreviewedDocument_ShowsThePreviewFormOnItsPages()
        {
            var view = OpenPlanningMeeting();
            DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(IImageBuilderUnit.IImageBuilder), typeof(PlainImages)); // 073's is WPF
            ReportPreviewPanelUnit.TPreviewPanel shown = null;
            TCustomForm.ShowModalHook = f => shown = ((ReportPreviewFormUnit.TPreviewForm)f).PreviewPanel;
            try { Print(view, true); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.True(shown.Pages > 0);
            Assert.Equal(1, shown.ActivePageNo);
        }

        [Fact]
        public void PreviewExport_WritesTheWorkbookAndThePdfOfThePreviewedPages()
        {
            var view = OpenPlanningMeeting();
            DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(IImageBuilderUnit.IImageBuilder), typeof(PlainImages));
            string pdf = Audit001.Temp("Export.pdf"), method = null;
            TCustomForm.ShowModalHook = f =>
            {
                if (f is ReportPreviewFormUnit.TPreviewForm p)
                    foreach (var id in new[] { "EXCEL", "PDF" })
                    {
                        method = id;
                        try { p.PreviewPanel.ExportPages(); } // the preview's Export button
                        catch (NotImplementedException) { } // the saved workbook is handed to Excel (COM), which Mono lacks
                    }
                else
                {
                    var e = (ReportGeneratorExportFormUnit.TExportReportForm)f; var l = e.ExportMethodListBox;
                    l.ItemIndex = Enumerable.Range(0, l.Items.Count).First(i => ((ReportGeneratorExportFormUnit.TExportFilterObj)l.Items.get_Objects(i)).Filter.get_Id() == method);
                    l.Click(); e.OKButton.Click();
                }
            };
            TCommonDialog.ExecuteHook = d => { ((TOpenDialog)d).FileName = pdf; return true; }; // the PDF's file name
            try { Print(view, true); }
            finally { TCustomForm.ShowModalHook = null; TCommonDialog.ExecuteHook = null; }
            Assert.Single(Directory.GetFiles(CyveviaSystemUtils.TFileUtils.GetTempPath(), "Book.Xltx", SearchOption.AllDirectories));
            Assert.Contains("(" + Note + ")", PdfText(pdf));
        }

        [Fact]
        public void SendPdf_WritesTheActiveDocumentsPdf()
        {
            var view = OpenPlanningMeeting();
            string pdf = Audit001.Temp("Planering.pdf");
            var m = TReportGeneratorManager.GetInstance(); // as 073's SendToPdfCommand.ToPdfFile: the view prints into the export job
            Assert.True(m.StartExportJob(TPdfGenerator.Id(), new TPdfExportOptions(new TPdfExportSettings { FileName = pdf })));
            try { Print(view, false); } finally { m.EndExportJob(); }
            Assert.Contains("(" + Note + ")", PdfText(pdf));
        }

        /// <summary>A Danish file's document (its page's form data) with one grid row, printed as its tree item prints it.</summary>
        static string PrintedWithRow(string model, string grid, string column, string text)
        {
            var s = CountryPages001Tests.FileIn(CountryPages001Tests.Danish);
            var md = (AuditFormMdUnit.TAuditFormMd)Audit001.Item(s, model).FormDataNeeded();
            var g = (TGridMd)md.FindModel(grid, false);
            g.AddRow();
            ((TStrMd)((TColMd)g.GetModelWithAddress(column))[0]).Value = text;
            return Audit001.Printed(() => md.Print(s, CyveviaSystemTypes.TReportBehaviour.rbPrint, 1));
        }

        /// <summary>The follow-up's table: a reference that wraps to more lines than the item's other cells prints every line.</summary>
        [Fact]
        public void FollowUpPrintsEveryWrappedLineOfAReference()
        {
            string printed = PrintedWithRow(nameof(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel), "followup-endless", "col-ref",
                "Bilag A1 og bilag A2 og bilag A3 og bilag A4 og bilag A5 og bilag A6 og bilag A7 og slutbilag");
            Assert.Contains("slutbilag) Tj", printed);
        }

        /// <summary>The summary judgement's question list, whose shipped captions (AI_SummaryJudgement.txt) hold no yes/no lines, prints.</summary>
        [Fact]
        public void SummaryJudgementPrintsItsQuestions()
        {
            string printed = PrintedWithRow(nameof(MvSummaryJudgeMentListUnit.TMvSummaryJudgementListModel), "toplist-endless", "labeltext-edit",
                "Er regnskabet retvisende");
            Assert.Contains("(Er regnskabet retvisende) Tj", printed);
        }

        /// <summary>The Norwegian overall audit plan with one body row: its page heading names the file's financial year.</summary>
        class OverallAuditPlan : PrintOverallAuditPlanUnit.TOverallAuditPlanNor
        {
            public OverallAuditPlan(AuditStorageUnit.TAuditStorageUnit s) : base(s) { }
            public override void Body() { TextPrint("1", 10, "", ReportTypesUnit.TTabAlignment.tabLeft); NewRow(); }
        }

        [Fact]
        public void OverallAuditPlanHeadingNamesTheFinancialYear()
        {
            var s = Audit001.NewFile();
            CompDataUnit.TCompData.SetFinancialYear(s, "2023-01-01", "2023-12-31");
            string year = CompDataUnit.TCompData.GetStartFinancialYear(s, 1) + " - " + CompDataUnit.TCompData.GetEndFinancialYear(s, 1);
            string printed = Audit001.Printed(() => Assert.True(TReportGeneratorManager.GetInstance().Print(new OverallAuditPlan(s), null)));
            Assert.Contains("regnskaps\u00e5ret " + year + ")", printed);
        }

        /// <summary>The report generator's control grid of a new file's IT environment page (one row, its description empty): it
        /// prints nothing and leaves no kept-together block open, so a later page break is taken.</summary>
        class ControlGridReport : PrintReportGeneratorUnit.TPrintReportGenerator
        {
            readonly string grid;
            public ControlGridReport(AuditStorageUnit.TAuditStorageUnit s, string grid) : base(s.GetDataProvider(), s, new AuditReportGeneratorUnit.TReportGeneratorSettings()) { this.grid = grid; }
            public override void Body()
            {
                typeof(PrintReportGeneratorUnit.TPrintReportGenerator).GetMethod("PrintControlGrid", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(this, new object[] { AppStorageUnit, "Kontroller", grid });
                TextPrint("1", 10, "", ReportTypesUnit.TTabAlignment.tabLeft); NewRow();
                NewPage();
                TextPrint("2", 10, "", ReportTypesUnit.TTabAlignment.tabLeft); NewRow();
            }
        }

        [Fact]
        public void ReportGeneratorsEmptyControlGrid_LeavesPageBreaksFree()
        {
            var s = Audit001.NewFile();
            var item = Audit001.Item(s, nameof(MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel));
            item.FormDataNeeded();
            var report = new ControlGridReport(s, item.GetMvAddress() + "/controls-model-endless");
            string printed = Audit001.Printed(() => Assert.True(TReportGeneratorManager.GetInstance().Print(report, null)));
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(printed, "/Type /Page ").Count);
        }

        /// <summary>The report generator's error summary of one post with two errors (deviation 12000, corrected 2000; 3000,
        /// corrected 1000): the post's deviation subtotal is what remains uncorrected, 15000 - 3000.</summary>
        class ErrorSummaryReport : PrintReportGeneratorUnit.TPrintReportGenerator
        {
            public ErrorSummaryReport(AuditStorageUnit.TAuditStorageUnit s) : base(s.GetDataProvider(), s, new AuditReportGeneratorUnit.TReportGeneratorSettings()) { }
            public override void Body() => typeof(PrintReportGeneratorUnit.TPrintReportGenerator)
                .GetMethod("PrintErrorSummary", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
        }

        [Fact]
        public void ReportGeneratorsErrorSummary_SubtractsEveryCorrectionFromThePostsDeviation()
        {
            var s = Audit001.NewFile();
            MvErrorOnPostUnit.TErrorOnPost.Factory(s, "1510");
            var errors = (TGridMd)MvErrorOnPostUnit.TErrorOnPost.GetErrorNotationModel(s, "1510").FindModel("error-endless");
            errors.AddRow();
            foreach (var (row, text, deviation, corrected) in new[] { (1, "Hyra", 12000, 2000), (2, "Lager", 3000, 1000) })
            {
                MvUtilsUnit.TMvUtil.SetGridCell(errors, "text", row, text);
                MvUtilsUnit.TMvUtil.SetGridCell(errors, "deviation", row, deviation);
                MvUtilsUnit.TMvUtil.SetGridCell(errors, "corr-deviation", row, corrected);
            }
            string printed = Audit001.Printed(() => Assert.True(TReportGeneratorManager.GetInstance().Print(new ErrorSummaryReport(s), null)));
            string post = printed.Substring(printed.IndexOf("(Lager) Tj"));
            Assert.Contains("(12000) Tj", post.Substring(0, post.IndexOf("(15000) Tj"))); // the post's subtotal, before the file's totals
        }

        [Fact]
        public void PrinterSettings_OpenTheDialogOnTheChosenPrinter()
        {
            Audit001.NewFile();
            PrinterSettingsDialogUnit.TPrinterSettingsDialog shown = null;
            TCustomForm.ShowModalHook = f => shown = (PrinterSettingsDialogUnit.TPrinterSettingsDialog)f;
            try { TReportGeneratorManager.GetInstance().DoShowPrinterSettingsDialogEvent(); } // 073's PrinterOptionsCommand
            finally { TCustomForm.ShowModalHook = null; }
            Assert.NotNull(shown);
            Assert.Equal(0, TReportGeneratorManager.GetInstance().PrinterDevice.PrinterIndex);
        }

        [Fact]
        public void PrinterSettingsFromThePrintDialog_CancelKeepsTheSavedSettings_OkAppliesThem()
        {
            var s = Audit001.NewAppFile();
            var settings = (PrinterSettingsUnit.TPrinterSettings)TReportGeneratorManager.GetInstance().PrinterSettings.GetAsObject();
            bool before = settings.UseWinDefaultPrinter, afterCancel = before, afterOk = before, cancel = true, orientation = false, applyOn = false;
            var cancelled = TModalResult.mrNone;
            TCustomForm.ShowModalHook = f =>
            {
                if (f is PrinterSettingsDialogUnit.TPrinterSettingsDialog d) // the user changes "Windows default printer", then Cancel or OK
                {
                    if (orientation) // or only another orientation, then Apply
                    {
                        DocumentPages001Tests.Choose(d.cbxOrientation, d.cbxOrientation.Items[1]);
                        applyOn = d.btnApplay.Enabled; d.btnApplay.Click(); d.btnCancel.Click();
                        return;
                    }
                    d.cbWinDefaultPrinter.Toggle();
                    (cancel ? d.btnCancel : d.btnOk).Click();
                    if (cancel) cancelled = d.ModalResult;
                    return;
                }
                var p = (PrintDlgUnit.TPrintDlgForm)f; // the print dialog's printer button, three times
                p.SelectPrinterButton.Click(); afterCancel = settings.UseWinDefaultPrinter;
                cancel = false; p.SelectPrinterButton.Click(); afterOk = settings.UseWinDefaultPrinter;
                orientation = true; p.SelectPrinterButton.Click();
                p.CancelButton.Click();
            };
            try { PrintDlgUnit.TPrintDlgForm.ShowDlg(BuildPrintTreeUnit.Units.BuildPrintTreeUnit.BuildPrtTree(s)); } // 073's PrintDialogCommand
            finally { TCustomForm.ShowModalHook = null; }
            Assert.Equal(TModalResult.mrCancel, cancelled);
            Assert.Equal(before, afterCancel);
            Assert.Equal(!before, afterOk);
            Assert.True(applyOn);
            settings.Read(false, true); // OK and Apply wrote them
            Assert.Equal(!before, settings.UseWinDefaultPrinter);
            Assert.False(settings.IsPaperOrientationDefault);
        }

        /// <summary>The shell's image lists (073's VectorImages draws them with WPF): sized, no images.</summary>
        public class PlainImages : IImageBuilderUnit.IImageBuilder
        {
            public void BuildImageList(string[] imageKeys, int width, int height, TColor bkColor, TImageList list) { list.Width = width; list.Height = height; }
        }
    }
}
