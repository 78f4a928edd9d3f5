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

        /// <summary>A new file whose planning meeting has the note marked for the memo; in the options the user picks the document group
        /// and the marked notes, names the report "Memo" and presses button (OK: preview, CreateReportButton: make a work paper).</summary>
        AuditStorageUnit.TAuditStorageUnit Choose(Func<TOwnReportOptionsForm, TCheckBox> group, string button, out TOwnReportDlgResult result, out TOwnReportOptions o)
        {
            var s = Audit001.NewAppFile();
            var md = Audit001.Item(s, nameof(MvPlanningUnit.TMvPreparationMeetingModel)).FormDataNeeded();
            ((TStrMd)md.FindModel("significant-event-text")).Value = "Inventory count on 31 December";
            ((TBoolMd)md.FindModel("add-to-pm2")).Value = true;
            TCustomForm.ShowModalHook = f =>
            {
                var d = (TOwnReportOptionsForm)f;
                group(d).Checked = true;
                d.rpNoteMarkedWithAddToPmCheckBox.Checked = true;
                d.RptNameEdit.Text = "Memo";
                ((TButton)typeof(TOwnReportOptionsForm).GetField(button).GetValue(d)).Click();
            };
            try { result = TOwnReportOptionsForm.ShowDlg(s, out o); }
            finally { TCustomForm.ShowModalHook = null; }
            return s;
        }

        string Print(Func<TOwnReportOptionsForm, TCheckBox> group)
        {
            TMEPMessages.SetInterface(msgs);
            try
            {
                TOwnReportDlgResult result; TOwnReportOptions o;
                var s = Choose(group, "OkButton", out result, out o);
                Assert.Equal(TOwnReportDlgResult.ordrPreview, result);
                string pdf = Audit001.Temp("Egen.pdf");
                var m = TReportGeneratorManager.GetInstance();
                Assert.True(m.StartExportJob(TPdfGenerator.Id(), new TPdfExportOptions(new TPdfExportSettings { FileName = pdf })));
                try { TOwnReport.PrintOwnReport(s, TReportBehaviour.rbPrint, o); } finally { m.EndExportJob(); }
                return File.Exists(pdf) ? File.ReadAllText(pdf) : "";
            }
            finally { TMEPMessages.SetInterface(null); }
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

        /// <summary>The closing audit's head page (Allmänna revisionshandlingar, page group 6) with its description marked for the
        /// audit report (RB): the report of that group with the notes so marked holds the description.</summary>
        [Fact]
        public void HeadPagesDescriptionMarkedForTheAuditReportIsInTheReport()
        {
            var s = Audit001.NewAppFile();
            var md = Audit001.Item(s, nameof(MvClosingAuditCheckListUnit.TMvClosingAuditHeadModel)).FormDataNeeded();
            ((TStrMd)md.FindModel("descriptiontext-memo")).Value = "Going concern reviewed";
            ((TBoolMd)md.FindModel("add-to-modified-description")).Value = true;
            TOwnReportOptions o;
            TCustomForm.ShowModalHook = f =>
            {
                var d = (TOwnReportOptionsForm)f;
                d.PageGroup6CheckBox.Checked = true;
                d.rpNoteMarkedWithAddToRbMe.Checked = true;
                d.OkButton.Click();
            };
            try { Assert.Equal(TOwnReportDlgResult.ordrPreview, TOwnReportOptionsForm.ShowDlg(s, out o)); }
            finally { TCustomForm.ShowModalHook = null; }
            string pdf = Audit001.Temp("Egen.pdf");
            var m = TReportGeneratorManager.GetInstance();
            Assert.True(m.StartExportJob(TPdfGenerator.Id(), new TPdfExportOptions(new TPdfExportSettings { FileName = pdf })));
            try { TOwnReport.PrintOwnReport(s, TReportBehaviour.rbPrint, o); } finally { m.EndExportJob(); }
            Assert.Contains("(Going concern reviewed)", File.Exists(pdf) ? File.ReadAllText(pdf) : "");
        }

        /// <summary>073's CreateOwnReportCommand on the options' create button (mrYes): the report is made into a word-processor
        /// document (TOwnReport.GenerateOwnReportAsWp), under the name the user gives in the report name dialog (TGetRptNameForm, OK),
        /// and the options are kept in the file for the next time.</summary>
        [Fact]
        public void CreateButtonMakesTheReportAWorkPaperUnderTheNameGiven()
        {
            TOwnReportDlgResult result; TOwnReportOptions o;
            var s = Choose(d => d.PageGroup1CheckBox, "CreateReportButton", out result, out o);
            Assert.Equal(TOwnReportDlgResult.ordrMakeWp, result);
            TCustomForm.ShowModalHook = f => { var n = (RptName.TGetRptNameForm)f; n.Edit.Text = "PM Kund AB"; n.OkButton.Click(); };
            try { TOwnReport.GenerateOwnReportAsWp(s, o); }
            finally { TCustomForm.ShowModalHook = null; }
            var wp = AuditWpRoutinesUnit.TWpRoutines.FindWpWithTitle(s, "PM Kund AB", false, 0);
            Assert.Contains("Inventory count on 31 December", File.ReadAllText(wp.RTFFileName)); // the report's text
            var kept = new TOwnReportOptions();
            TOwnReportOptionsForm.LoadFromRootProperty(s, kept);
            Assert.Equal("Memo", kept.Caption);
        }
    }
}
