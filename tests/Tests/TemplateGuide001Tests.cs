using System;
using System.IO;
using System.Linq;
using System.Text;
using AMUtilitiesUnit;
using Borland.Delphi;
using Borland.Vcl;
using CompDataUnit;
using ServiceProviderUnit;
using SieImportUnit;
using TemplateGuideFormUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's template guide (TemplateGuideFormUnit.ExecTemplateGuide, its form TTemplateGuideForm) from the program's start:
    /// a SIE 4 file on the newer chart imported into a new file, a new financial year's tasks, 073's Templateguide command; the user
    /// makes the choices on the guide's controls and presses Finish (or Cancel).</summary>
    [Collection("Licence")]
    public class TemplateGuide001Tests
    {
        const string NewestChart = "{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}";

        /// <summary>While the guide is up the user does what <paramref name="user"/> does, then presses the button it names (Finish,
        /// Cancel). The SIE import's options are accepted as Sie001Tests.Import accepts them (or as <paramref name="other"/> does).
        /// Gives the guide as shown.</summary>
        static T WithGuide<T>(Func<TTemplateGuideForm, TButton> user, Func<T> job, out TTemplateGuideForm shown, Action<TCustomForm> other = null)
        {
            TTemplateGuideForm guide = null;
            TCustomForm.ShowModalHook = f =>
            {
                if (f is TTemplateGuideForm g) { guide = g; user(g)?.Click(); }
                else (other ?? Sie001Tests.Accept)(f);
            };
            try { return job(); }
            finally { TCustomForm.ShowModalHook = null; shown = guide; }
        }

        /// <summary>The user's options point the templates folder at a new, empty folder while <paramref name="job"/> runs (the
        /// setting stays in the user's settings file across runs); then back to what they were.</summary>
        static void InTemplatesFolder(Action job)
        {
            string kept = RePaths.Units.RePaths.GetTemplatesPath(false);
            RePaths.Units.RePaths.SetTemplatesPath(Path.GetDirectoryName(Audit001.Temp("x")) + "/");
            try { job(); }
            finally { RePaths.Units.RePaths.SetTemplatesPath(kept); }
        }

        static string Sie4(string kptyp, string bank = "1930")
        {
            string f = Audit001.Temp("bok.se");
            File.WriteAllText(f, ("#FLAGGA 0\r\n#PROGRAM \"Bokf\" 1.0\r\n#FORMAT PC8\r\n#GEN 20240115\r\n#SIETYP 4\r\n#FNR \"K1\"\r\n#ORGNR 556677-8899\r\n" +
                "#FNAMN \"Test AB\"\r\n#RAR 0 20230101 20231231\r\n#KPTYP " + kptyp + "\r\n#KONTO 1930 \"Bank\"\r\n#KONTO 3010 \"Forsaljning\"\r\n" +
                "#IB 0 1930 1000.00\r\n#UB 0 1930 6000.00\r\n#RES 0 3010 -5000.00\r\n#VER A 1 20230315 \"Forsaljning\"\r\n{\r\n#TRANS 1930 {} 5000.00\r\n#TRANS 3010 {} -5000.00\r\n}\r\n").Replace("1930", bank), Encoding.ASCII);
            return f;
        }

        static bool Import(string file, Func<TTemplateGuideForm, TButton> user, out TTemplateGuideForm shown, Action<TCustomForm> other = null)
        {
            TServiceProvider.GetInstance().RegisterServices(new Sie001Tests.Summary());
            try { return WithGuide(user, () => TSieFileReader.Import(Audit001.App.ActiveStorageUnit, TSieImportType.sitDefault, file), out shown, other); }
            finally { TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Modules.Imports.Sie.SieImportControl()); }
        }

        /// <summary>A SIE 4 file on the newer chart (BAS 20xx, EU-BAS 97) into a new file (the older chart): the guide, locked to the
        /// newest chart, lists that chart's section layouts (the installation's AB_20xx); the user picks one and finishes, and the
        /// import goes on: the file is on the newest chart with the SIE file's balances and vouchers.</summary>
        [Theory]
        [InlineData("BAS2014")]
        [InlineData("EUBAS97")]
        public void SieImportOfTheNewerChartGoesThroughTheGuide_AndTheBalancesAndVouchersAreInTheFile(string kptyp)
        {
            var s = Audit001.NewAppFile();
            Assert.NotEqual(NewestChart, s.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts));
            string[] layouts = null; bool chartLocked = false; TTemplateGuideForm guide = null;
            InTemplatesFolder(() => Assert.True(Import(Sie4(kptyp), g =>
            {
                chartLocked = !g.GrpAccount.Enabled && g.GrpAccount.ItemIndex == 1;
                layouts = Enumerable.Range(0, g.AvsnTemplateComboBox.Items.Count).Select(i => g.AvsnTemplateComboBox.Items[i]).ToArray();
                g.AvsnTemplateComboBox.ItemIndex = 0; // the user picks the layout
                g.AvsnTemplateComboBox.Click();
                return g.BtnFinish;
            }, out guide)));
            Assert.NotNull(guide);
            Assert.True(chartLocked);
            Assert.Equal(new[] { "AB_20xx" }, layouts);
            Assert.Equal(NewestChart, s.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts));
            Assert.Equal("AB_20xx", s.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdAccountsManagerTemplateName));
            Assert.Equal("Test AB", TCompData.GetFirmName(s));
            var am = s.AccountsManager;
            var year = TAMUtilities.GetFinancialYearByDates(new TDateTime(2023, 1, 1), new TDateTime(2023, 12, 31), am);
            Assert.Equal((Currency)6000m, am.GetFinancialYearBalance(am.GetUniqueIdByAccountId("1930"), year.UniqueId).Closing);
            Assert.Equal((Currency)(-5000m), am.GetFinancialYearBalance(am.GetUniqueIdByAccountId("3010"), year.UniqueId).Closing);
            Assert.True(am.AnyJournalEntriesExist());
        }

        /// <summary>A new file on the older chart (BAS 96), its year typed on the company data page and its books (a BAS 96 SIE file)
        /// in it, takes a BAS 2014 SIE file: the guide's Finish converts the chart on the installation's conversion tables, which hold
        /// no rows, so the conversion dialog lists the file's accounts; Convert is refused while one has no new number; the user types
        /// them, and the file is on the newest chart with the SIE file's balances under the typed numbers. The page's SNI button shows
        /// the installation's SNI list (empty); Cancel leaves the field as it was.</summary>
        [Fact]
        public void Bas96FileTakingABas2014SieFile_IsConvertedToTheNumbersTheUserTypes()
        {
            var s = Audit001.NewAppFile();
            var view = MvPages001Tests.Open(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel));
            var page = (MvFundamentalDataViewUnit.TMvFundamentalDataFrame)view.Gui;
            int codes = -1;
            TCustomForm.ShowModalHook = f =>
            {
                if (f is SniFormUnit.TSniForm sni) { codes = sni.TreeView.Items.Count; sni.CancelButton.Click(); return; }
                var years = (UpdateFinancialYearFormUnit.TUpdateFinancialYearForm)f;
                MvPages001Tests.EditCell(years.MvEndless, 0, 1);
                MvPages001Tests.Type(years.GridStartDateMvEdit, "2023-01-01");
                MvPages001Tests.EditCell(years.MvEndless, 1, 1); // the end date follows
                years.SaveButton.Click();
            };
            MvPages001Tests.Type(page.BusinessCode_StrMvEdit, "01110");
            try { page.ModifyFinancialYearButton.Click(); page.BusinessCode_SpeedButton.Click(); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.Equal(new TDateTime(2023, 12, 31), TCompData.GetEndFinancialYearTDateTime(s, 1));
            Assert.Equal(0, codes);
            Assert.Equal("01110", page.BusinessCode_StrMvEdit.Text);
            MvPages001Tests.Close(view);

            var answers = new Answers { AnswerTo = c => c == 1401 ? CYVEVIAMessagesUnit.TAskMsgResult.amOK : CYVEVIAMessagesUnit.TAskMsgResult.No }; // the year is replaced; no printout
            CYVEVIAMessagesUnit.TMEPMessages.SetInterface(answers);
            string[] listed = null; var refused = TModalResult.mrOk;
            void Convert(ConvertAccountsFormUnit.TConvertAccountsForm d)
            {
                var grid = (MvModelUnit.TGridMd)d.ModelManager.GetModelWithAddress("/base/grid");
                listed = Enumerable.Range(0, grid.RowCount()).Select(r => ((MvModelUnit.TStrMd)grid.GetCell(0, r)).Value).ToArray();
                MvPages001Tests.EditCell(d.MvEndless, 2, 1);
                MvPages001Tests.Type(d.NewAccountStrMvComboBox, "1930");
                d.ConvertButton.Click();
                refused = d.ModalResult;
                MvPages001Tests.EditCell(d.MvEndless, 2, 2);
                MvPages001Tests.Type(d.NewAccountStrMvComboBox, "3010");
                d.ConvertButton.Click();
            }
            try
            {
                Assert.True(Import(Sie4("BAS96", "1910"), g => g.BtnCancel, out _));
                Assert.True(Import(Sie4("BAS2014"), g => g.BtnFinish, out _, f => { if (f is ConvertAccountsFormUnit.TConvertAccountsForm d) Convert(d); else Sie001Tests.Accept(f); }));
            }
            finally { CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null); }
            Assert.Equal(new[] { "1910", "3010" }, listed);
            Assert.Equal(TModalResult.mrNone, refused);
            Assert.Contains(2534, answers.Codes);
            Assert.Equal(NewestChart, s.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts));
            var am = s.AccountsManager;
            var year = TAMUtilities.GetFinancialYearByDates(new TDateTime(2023, 1, 1), new TDateTime(2023, 12, 31), am);
            Assert.Equal(-1, am.GetUniqueIdByAccountId("1910", false));
            Assert.Equal((Currency)6000m, am.GetFinancialYearBalance(am.GetUniqueIdByAccountId("1930"), year.UniqueId).Closing);
            Assert.Equal((Currency)(-5000m), am.GetFinancialYearBalance(am.GetUniqueIdByAccountId("3010"), year.UniqueId).Closing);
        }

        /// <summary>The same import with the guide cancelled: the import stops (false, no message) and nothing of the file is in it.</summary>
        [Fact]
        public void SieImportStopsWhenTheGuideIsCancelled()
        {
            var s = Audit001.NewAppFile();
            var asked = new Answers();
            CYVEVIAMessagesUnit.TMEPMessages.SetInterface(asked);
            try { Assert.False(Import(Sie4("BAS2014"), g => g.BtnCancel, out var guide)); Assert.NotNull(guide); }
            finally { CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null); }
            Assert.Empty(asked.Codes);
            Assert.NotEqual(NewestChart, s.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts));
            Assert.Equal("", TCompData.GetFirmName(s));
            Assert.False(s.AccountsManager.AnyJournalEntriesExist());
        }

        /// <summary>073's question before a new year (a WPF dialog): neither a lock nor a PDF.</summary>
        class NoPdf : NewYearDocumentationPdfUnit.INewYearDocumentationPdf
        {
            public NewYearDocumentationPdfUnit.TAskResultNewYearDocumentationPdf AskNewYearDocumentationPdf() => 0;
        }

        /// <summary>The user ticks (or unticks) the year task of that label in the guide's list, as it shows it.</summary>
        static void Tick(TTemplateGuideForm g, string label, bool on)
        {
            int i = g.YearConv_CheckListBox.Items.IndexOf(label);
            Assert.True(i >= 0, label);
            if (g.YearConv_CheckListBox.get_Checked(i) != on) g.YearConv_CheckListBox.ToggleItem(i);
        }

        /// <summary>A new financial year (TAuditStorageUnit.NewPeriod) shows the guide with the year's tasks; the ones ticked run as
        /// Finish is pressed (the signatures cleared), an unticked one does not.</summary>
        [Fact]
        public void NewYearRunsTheYearTasksTickedInTheGuide()
        {
            var s = Audit001.NewAppFile();
            Assert.True(Import(Sie4("BAS96"), g => g.BtnCancel, out var none)); // a file of the older chart: no guide
            Assert.Null(none);
            var item = Audit001.Item(s, nameof(MvPlanningUnit.TMvPreparationMeetingModel));
            item.Execute();
            SignatureFrameUnit.TSignatureFrame.UpdateApprovedBy(s.ModelManager.GetModelWithAddress(item.GetMvAddress())); // the user signed the meeting
            NewYearDocumentationPdfUnit.TNewYearDocumentationPdf.SetInterface(new NoPdf());
            const string signatures = "Ta bort alla datum/signaturer";
            try
            {
                WithGuide(g => { Assert.True(g.YearConv_CheckListBox.Visible); Tick(g, signatures, false); return g.BtnFinish; },
                    () => { s.NewPeriod(new TDateTime(2024, 1, 1), new TDateTime(2024, 12, 31)); return 0; }, out var first);
                Assert.NotNull(first);
                Assert.NotEqual("", SignatureFrameUnit.TSignatureFrame.GetApprovedBySigned(Audit001.App.ActiveStorageUnit.ModelManager.GetModelWithAddress(item.GetMvAddress())));
                WithGuide(g => { Tick(g, signatures, true); return g.BtnFinish; },
                    () => { s.NewPeriod(new TDateTime(2025, 1, 1), new TDateTime(2025, 12, 31)); return 0; }, out var second);
                Assert.NotNull(second);
                Assert.Equal("", SignatureFrameUnit.TSignatureFrame.GetApprovedBySigned(Audit001.App.ActiveStorageUnit.ModelManager.GetModelWithAddress(item.GetMvAddress())));
            }
            finally { RePaths.Units.RePaths.SetYearConvTask(OptionsUnit.TConvType.ctEmptSign, true); } // the option as the country sets it
        }

        /// <summary>073's Templateguide command (TemplateGuideCommand, WPF, which Mono does not load: followed through its Execute, which
        /// runs the guide on the active file as called from elsewhere): the file's steps are kept unless the user changes the option;
        /// the user marks every step and finishes, and the file's steps are all marked.</summary>
        [Fact]
        public void TemplateGuideCommandAppliesAChangedAuditStepOption()
        {
            var s = Audit001.NewAppFile();
            Assert.Contains(MvAuditStepModelsUnit.TActiveStages.asOff, Active(s)); // the new file's template leaves some steps unmarked
            int kept = -1;
            Assert.True(WithGuide(g => { kept = g.GrpAtg.ItemIndex; g.GrpAtg.ItemIndex = 3; return g.BtnFinish; }, // "Markera alla åtgärder"
                () => TemplateGuideFormUnit.Units.TemplateGuideFormUnit.ExecTemplateGuide(Audit001.App.ForceActiveStorageUnit, false, TCalledFromType.ExecTemplateGuide, ""), out _));
            Assert.Equal(0, kept);
            Assert.Equal(new[] { MvAuditStepModelsUnit.TActiveStages.asTemplate }, Active(s));
        }

        /// <summary>The kinds of marking the file's steps (of post 10) have.</summary>
        static MvAuditStepModelsUnit.TActiveStages[] Active(AuditStorageUnit.TAuditStorageUnit s)
        {
            var steps = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(s, "10");
            return Enumerable.Range(0, steps.ModelCount()).Select(i => ((MvAuditStepModelsUnit.TStepMd)steps.GetModel(i)).Active).Distinct().ToArray();
        }

        /// <summary>Templates → "Save audit-step bank as bureau template" (073's SaveAuditStepsAsTemplateCommand, WPF: followed through its
        /// Execute) on a file whose steps the user marked all: named and saved in the templates folder, it is listed by the next new
        /// file's guide under the bureau option; the user chooses it and finishes, and the new file has its steps. Saved again under
        /// its name, "Vill du skriva över?" answered Nej saves nothing, Ja overwrites it.</summary>
        [Fact]
        public void AuditStepBankSavedAsBureauTemplate_IsListedByTheGuide_AndGivesANewFileItsSteps()
        {
            InTemplatesFolder(() =>
            {
                Audit001.NewAppFile();
                WithGuide(g => { g.GrpAtg.ItemIndex = 3; return g.BtnFinish; }, // "Markera alla åtgärder"
                    () => TemplateGuideFormUnit.Units.TemplateGuideFormUnit.ExecTemplateGuide(Audit001.App.ForceActiveStorageUnit, false, TCalledFromType.ExecTemplateGuide, ""), out _);
                var shown = new System.Collections.Generic.List<string>();
                var asked = new Answers();
                asked.AnswerTo = c => asked.Codes.Count == 1 ? CYVEVIAMessagesUnit.TAskMsgResult.No : CYVEVIAMessagesUnit.TAskMsgResult.Yes; // Nej, then Ja
                CYVEVIAMessagesUnit.TMEPMessages.SetInterface(asked);
                foreach (string name in new[] { "Byrån", "byrån", "byrån" })
                {
                    TCustomForm.ShowModalHook = f => { var d = (SaveTemplateFormUnit.TSaveTemplateForm)f; shown.Add(d.MallNameListBox.Items.CommaText); MvPages001Tests.Type(d.NameEdit, name); d.SaveButton.Click(); };
                    try { AuditStepTemplateUnit.TAuditStepTemplate.SaveTemplate(Audit001.App.ActiveStorageUnit); }
                    finally { TCustomForm.ShowModalHook = null; }
                }
                CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null);
                Assert.Equal(new[] { "", "Byrån", "Byrån" }, shown);
                Assert.Equal(new[] { 219, 219 }, asked.Codes);
                string[] listed = null;
                Assert.True(WithGuide(g =>
                {
                    listed = Enumerable.Range(0, g.LstAtgTemplate.Items.Count).Select(i => g.LstAtgTemplate.Items[i]).ToArray();
                    g.GrpAtg.ItemIndex = 2; g.LstAtgTemplate.ItemIndex = 0; g.LstAtgTemplate.Click(); // the bureau's own template
                    return g.BtnFinish;
                }, () => Audit001.App.NewAppDocument(), out _));
                Assert.Equal(new[] { "byrån" }, listed);
                Assert.Equal(new[] { MvAuditStepModelsUnit.TActiveStages.asTemplate }, Active(Audit001.App.ActiveStorageUnit));
            });
        }

        /// <summary>Finish waits for the guide's checks (AuditStrings): the sections kept or a new layout picked; a bureau's template
        /// chosen when its option is. The status tells why.</summary>
        [Fact]
        public void FinishWaitsUntilTheSectionsAreKeptOrPicked_AndABureauTemplateIsChosen()
        {
            Audit001.NewAppFile();
            var seen = new System.Collections.Generic.List<string>();
            void See(TTemplateGuideForm g) => seen.Add((g.BtnFinish.Enabled ? "enabled" : "disabled") + ":" + g.LblStatus.Caption);
            Assert.False(WithGuide(g =>
            {
                See(g);
                g.ChkBehallAvsn.Checked = false; See(g); // new sections, none picked
                g.AvsnTemplateComboBox.ItemIndex = 0; g.AvsnTemplateComboBox.Click(); See(g);
                g.GrpAtg.ItemIndex = 2; See(g); // the bureau's own template, none chosen
                g.GrpAtg.ItemIndex = 1; See(g);
                return g.BtnCancel;
            }, () => TemplateGuideFormUnit.Units.TemplateGuideFormUnit.ExecTemplateGuide(Audit001.App.ForceActiveStorageUnit, false, TCalledFromType.ExecTemplateGuide, ""), out _));
            Assert.Equal(new[] { "enabled:", "disabled:" + AuditStrings.Units.AuditStrings.cKeepOrSelectNewAccountRowMnager, "enabled:",
                "disabled:" + AuditStrings.Units.AuditStrings.cYouHaveChosenToOpenAOfficeTemplateButNoneIsSelected, "enabled:" }, seen);
        }

        /// <summary>The Danish guide (TTemplateGuideDanForm, shown by its unit's ExecTemplateGuide: a wizard on the same record) on a
        /// new file: while it is up its checklist's Mv controls reach the documentation guide's checklist (its .dfm); the user goes
        /// Next to the last page, where Next becomes Finish, and finishes.</summary>
        [Fact]
        public void DanishGuideShowsItsChecklistBound_AndFinishesOnItsLastPage()
        {
            var s = Audit001.NewAppFile();
            string[] unbound = null; int next = 0;
            TCustomForm.ShowModalHook = f =>
            {
                var g = (TemplateGuideFormDanUnit.TTemplateGuideDanForm)f;
                unbound = MvPages001Tests.Unbound(g).ToArray();
                for (; g.BtnNext.ModalResult != TModalResult.mrOk && next < 10; next++) g.BtnNext.Click();
                g.BtnNext.Click();
            };
            try { Assert.True(TemplateGuideFormDanUnit.Units.TemplateGuideFormDanUnit.ExecTemplateGuide(s, false, TemplateGuideFormDanUnit.TCalledFromType.cftOther)); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.Empty(unbound);
            Assert.Equal(4, next);
        }
    }
}
