using System.IO;
using Borland.Vcl;
using MvModelUnit;
using PrintDlgUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 printing: a print tree exported as one PDF beside the audit file (TPrintDlgForm.CreateFullDokPDF), and the
    /// print dialog (its print tree frame's grid) sending the documentation to the printer, the preview and a PDF.</summary>
    [Collection("Licence")]
    public class PrintDlg001Tests
    {
        static AuditStorageUnit.TAuditStorageUnit FileWithCompany()
        {
            var s = Audit001.NewFile();
            Audit001.Item(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel)).FormDataNeeded();
            CompDataUnit.TCompData.SetFirmName(s, "Kund AB");
            s.FileName = Audit001.Temp("Kund.wka");
            return s;
        }

        static void Export(AuditStorageUnit.TAuditStorageUnit s, bool save)
        {
            // the save dialog answers with the proposed name in the proposed folder, or is cancelled
            TCommonDialog.ExecuteHook = d => { var o = (TOpenDialog)d; o.FileName = Path.Combine(o.InitialDir, o.FileName); return save; };
            var tree = new PrintTreeUnit.TPrintTreeRoot(); // the print tree with the company data (the whole tree: see the report)
            tree.Add(Audit001.Item(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel)).FactoryPrintNode());
            try { TPrintDlgForm.CreateFullDokPDF(s, tree, false); }
            finally { TCommonDialog.ExecuteHook = null; }
        }

        [Fact]
        public void WholeDocumentationIsSavedAsPdfBesideTheAuditFile()
        {
            var s = FileWithCompany();
            Export(s, true);
            string pdf = Path.ChangeExtension(s.FileName, ".pdf");
            Assert.True(File.Exists(pdf));
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
            Assert.Contains("(Bolagsuppgifter)", File.ReadAllText(pdf)); // the company data's page
        }

        [Fact]
        public void PrintDialogOnANewFile_PrintPreviewAndPdfButtonsSendTheChosenDocuments_CancelCloses()
        {
            var s = Audit001.NewAppFile(); // a new file as the user makes it (its documentation guide, which the tree's visibility reads, opened at the idle)
            var meeting = Audit001.Item(s, nameof(MvPlanningUnit.TMvPreparationMeetingModel)); // the planning meeting and the page above it opened, a note written
            ((MvNavigationTreeUnit.TMvFormItemMd)meeting.Owner).FormDataNeeded(); // (a document prints once it has data)
            ((TStrMd)meeting.FormDataNeeded().FindModel("significant-event-text")).Value = "Inventory count on 31 December";
            DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(IImageBuilderUnit.IImageBuilder), typeof(PrintJobs001Tests.PlainImages)); // 073's is WPF
            string pdf = Audit001.Temp("Dokumentation.pdf"), printed = null;
            ReportPreviewPanelUnit.TPreviewPanel preview = null;
            var closed = TModalResult.mrNone;
            var tree = BuildPrintTreeUnit.Units.BuildPrintTreeUnit.BuildPrtTree(s); // as 073's PrintDialogCommand
            TCommonDialog.ExecuteHook = d => { ((TOpenDialog)d).FileName = pdf; return true; };
            TCustomForm.ShowModalHook = f =>
            {
                if (f is ReportPreviewFormUnit.TPreviewForm p) { preview = p.PreviewPanel; return; }
                var d = (TPrintDlgForm)f; // the user picks all and presses Print, Preview, PDF, then Cancel
                d.SelectAllButton.Click();
                printed = Audit001.Printed(d.PrintButton.Click);
                d.PreviewButton.Click();
                d.PrintPDFButton.Click();
                d.CancelButton.Click();
                closed = d.ModalResult;
            };
            try { TPrintDlgForm.ShowDlg(tree); }
            finally { TCommonDialog.ExecuteHook = null; TCustomForm.ShowModalHook = null; }
            Assert.Contains("(Inventory count on 31 December)", printed);
            Assert.True(preview.Pages > 0);
            Assert.Contains("(Inventory count on 31 December)", File.ReadAllText(pdf));
            Assert.Equal(TModalResult.mrCancel, closed);
        }

        [Fact]
        public void CancelledSaveWritesNoPdf()
        {
            var s = FileWithCompany();
            Export(s, false);
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(s.FileName), "*.pdf"));
        }
    }
}
