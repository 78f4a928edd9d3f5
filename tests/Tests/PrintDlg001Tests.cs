using System.IO;
using Borland.Vcl;
using MvModelUnit;
using PrintDlgUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 printing: a print tree exported as one PDF beside the audit file (TPrintDlgForm.CreateFullDokPDF).</summary>
    [Collection("Licence")]
    public class PrintDlg001Tests
    {
        static AuditStorageUnit.TAuditStorageUnit FileWithCompany()
        {
            var s = Audit001.NewFile();
            Audit001.Item(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel)).FormDataNeeded();
            CompDataUnit.TCompData.SetFirmName(s, "Kund AB");
            s.FileName = Audit001.Temp("Kund.wka");
            ReReportUnit.TReReport.GetInstance(); // the program's report, with its export filters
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
