using System;
using System.IO;
using Borland.Vcl;
using CyveviaSystemTypes;
using CYVEVIAMessagesUnit;
using MvModelUnit;
using OwnReportOptionsFormUnit;
using PdfExportSettingsUnit;
using PdfGeneratorUnit;
using PrintOwnReportUnit;
using ReportGeneratorManagerUnit;
using ReTypes;
using Xunit;

namespace Tests
{
    /// <summary>001 own report, as 073's CreateOwnReportCommand makes it: the options form (TOwnReportOptionsForm.ShowDlg), where
    /// the user picks the documents (page groups) and which notes, then TOwnReport.PrintOwnReport, sent to PDF; on a new file
    /// whose planning meeting has a note marked "Överför till: PM".</summary>
    [Collection("Licence")]
    public class OwnReport001Tests
    {
        readonly Answers msgs = new Answers();

        string Print(Func<TOwnReportOptionsForm, TCheckBox> group)
        {
            TMEPMessages.SetInterface(msgs);
            try
            {
                var s = Audit001.NewAppFile();
                var md = (TMd)Audit001.Item(s, nameof(MvPlanningUnit.TMvPreparationMeetingModel)).FormDataNeeded();
                ((TStrMd)md.FindModel("significant-event-text")).Value = "Inventory count on 31 December";
                ((TBoolMd)md.FindModel("add-to-pm2")).Value = true;
                TOwnReportOptions o;
                TCustomForm.ShowModalHook = f =>
                {
                    var d = (TOwnReportOptionsForm)f;
                    group(d).Checked = true;
                    d.rpNoteMarkedWithAddToPmCheckBox.Checked = true;
                    d.RptNameEdit.Text = "Memo";
                    f.ModalResult = TModalResult.mrOk; // preview
                };
                Assert.Equal(TOwnReportDlgResult.ordrPreview, TOwnReportOptionsForm.ShowDlg(s, out o));
                string pdf = Audit001.Temp("Egen.pdf");
                var m = TReportGeneratorManager.GetInstance();
                Assert.True(m.StartExportJob(TPdfGenerator.Id(), new TPdfExportOptions(new TPdfExportSettings { FileName = pdf })));
                try { TOwnReport.PrintOwnReport(s, TReportBehaviour.rbPrint, o); } finally { m.EndExportJob(); }
                return File.Exists(pdf) ? File.ReadAllText(pdf) : "";
            }
            finally { TCustomForm.ShowModalHook = null; TMEPMessages.SetInterface(null); }
        }

        [Fact]
        public void TheChosenDocumentsNoteMarkedForTheMemoIsInTheReport()
        {
            string pdf = Print(d => d.PageGroup1CheckBox); // "Inledande handlingar", where the planning meeting stands
            Assert.Contains("(Memo)", pdf);
            Assert.Contains("(Inventory count on 31 December)", pdf);
            Assert.DoesNotContain(4513, msgs.Codes);
        }

        [Fact]
        public void ADocumentNotChosenIsLeftOut_AndAReportWithoutDataIsNotMade()
        {
            string pdf = Print(d => d.PageGroup2CheckBox); // "Förståelse av företaget…" only
            Assert.DoesNotContain("Inventory", pdf);
            Assert.Contains(4513, msgs.Codes); // "Rapporten innehåller ingen data. Inget dokument skapades."
        }
    }
}
