using System;
using Borland.Vcl;
using Xunit;

namespace Tests
{
    /// <summary>The parts' dialogs that their owner constructor alone does not make ready, or whose OK refuses an empty
    /// entry: each shown through the routine its caller calls, the user filling what the dialog asks and pressing its accepting
    /// button (its ModalResult from the dialog's .dfm); the routine gives what its caller takes.</summary>
    [Collection("Licence")]
    public class DialogAcceptPartsTests
    {
        /// <summary>Runs the job while the user answers each dialog it shows.</summary>
        static T Answered<T>(Action<TCustomForm> user, Func<T> job)
        {
            TCustomForm.ShowModalHook = user;
            try { return job(); }
            finally { TCustomForm.ShowModalHook = null; }
        }

        /// <summary>073's question before a new year (a WPF dialog): neither a lock nor a PDF.</summary>
        internal class NoPdf : NewYearDocumentationPdfUnit.INewYearDocumentationPdf
        {
            public NewYearDocumentationPdfUnit.TAskResultNewYearDocumentationPdf AskNewYearDocumentationPdf() => 0;
        }

        /// <summary>A new financial year from the program's start, as the fundamental data's button (073 NewPeriodCommand) asks for it,
        /// on a new file with a year's accounts imported (SIE, 2023): the file not saved (No), the years manager's dialog
        /// (TFinancialYearsManager.DoShowNewFinancialYearOrPeriodDialog) proposes the year after and the user presses OK; the file moves
        /// on to 2024. The template guide that follows (its own job) is closed.</summary>
        [Fact]
        public void NewFinancialYear_GoesThroughItsDialog_WhenTheUserPressesOk()
        {
            var s = Audit001.NewAppFile();
            Sie001Tests.Imported(Sie001Tests.SieFile("556677-8899", "Test AB"));
            NewYearDocumentationPdfUnit.TNewYearDocumentationPdf.SetInterface(new NoPdf());
            CYVEVIAMessagesUnit.TMEPMessages.SetInterface(new Answers { Answer = CYVEVIAMessagesUnit.TAskMsgResult.AskMsgResultNo }); // not saved
            var shown = new System.Collections.Generic.List<string>();
            try
            {
                Answered(f =>
                {
                    shown.Add(f.GetType().Name);
                    if (f is NewPeriodOrFinancialYearGuideDlgUnit.TNewPeriodOrFinancialYearDlg d)
                    {
                        Assert.Equal((true, "20240101", "20241231"), (d.OKButton.Visible, d.FinancialYearStartDateEdit.Text, d.FinancialYearEndDateEdit.Text)); // the year page (no periods in an audit file)
                        d.OKButton.Click();
                    }
                }, () => { s.NewPeriod(); return 0; });
            }
            finally { CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null); }
            Assert.Equal("TNewPeriodOrFinancialYearDlg", shown[0]);
            var year = Audit001.App.ActiveStorageUnit.FinancialYears[0];
            Assert.Equal((new Borland.Delphi.TDateTime(2024, 1, 1), new Borland.Delphi.TDateTime(2024, 12, 31)), (year.StartDate, year.EndDate));
            Assert.NotNull(AMUtilitiesUnit.TAMUtilities.GetFinancialYearByDates(new Borland.Delphi.TDateTime(2024, 1, 1), new Borland.Delphi.TDateTime(2024, 12, 31), Audit001.App.ActiveStorageUnit.AccountsManager));
        }

        /// <summary>Cancel pressed in a job's dialog gives the form mrCancel, and the job changes nothing: on a new file the
        /// SIE import's chart-of-accounts question (071's reader then keeps the file's own chart) and its options (Button2) import
        /// nothing; on a file with 2023 imported, the new financial year's dialog leaves the file in 2023.</summary>
        [Fact]
        public void CancelInTheSieImportAndTheNewYearDialog_ChangesNothing()
        {
            var s = Audit001.NewAppFile();
            var pressed = new System.Collections.Generic.List<(string, int)>();
            Action<TCustomForm> cancel = f =>
            {
                if (f is TemporarySveSieOptionDlgUnit.TTmpSieOptionsForm o) o.Button2.Click();
                else if (f is NewPeriodOrFinancialYearGuideDlgUnit.TNewPeriodOrFinancialYearDlg d) d.CancelButton.Click();
                else if (f is SieChartOfAccountsTypeFormUnit.TSieChartOfAccountsTypeForm c) c.CancelButton.Click(); // the reader goes on with the file's own chart
                else { Sie001Tests.Accept(f); return; }
                pressed.Add((f.GetType().Name, f.ModalResult));
            };
            Assert.False(Answered(cancel, () => SieImportUnit.TSieFileReader.Import(s, SieImportUnit.TSieImportType.sitDefault, Sie001Tests.SieFile("556677-8899", "Test AB"))));
            Assert.Equal("", CompDataUnit.TCompData.GetFirmName(s));
            Sie001Tests.Imported(Sie001Tests.SieFile("556677-8899", "Test AB"));
            NewYearDocumentationPdfUnit.TNewYearDocumentationPdf.SetInterface(new NoPdf());
            CYVEVIAMessagesUnit.TMEPMessages.SetInterface(new Answers { Answer = CYVEVIAMessagesUnit.TAskMsgResult.AskMsgResultNo }); // not saved
            try { Answered(cancel, () => { s.NewPeriod(); return 0; }); }
            finally { CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null); }
            Assert.Equal(new[] { ("TSieChartOfAccountsTypeForm", (int)TModalResult.mrCancel), ("TTmpSieOptionsForm", (int)TModalResult.mrCancel),
                ("TNewPeriodOrFinancialYearDlg", (int)TModalResult.mrCancel) }, pressed);
            var year = Audit001.App.ActiveStorageUnit.FinancialYears[0];
            Assert.Equal((new Borland.Delphi.TDateTime(2023, 1, 1), new Borland.Delphi.TDateTime(2023, 12, 31)), (year.StartDate, year.EndDate));
        }

        /// <summary>017's account ids (TAccountIdsFrame.ChangeButtonClick): the ids the user types reach the caller's list; an address of
        /// the registered kind (a report-section row, its own dialog) is refused while no row is chosen, so none is added.</summary>
        [Fact]
        public void AccountIds_TypedReachTheCallersList_AnAddressWithoutARowIsRefused()
        {
            var qm = Audit001.NewFile().TaQueryManager;
            var ids = new AccountIdExpressionUnit.TAccountIdList();
            Assert.True(Answered(f =>
            {
                if (f is EditAccountIdsAddressDlgUnit.TEditAccountIdsAddressForm a)
                {
                    a.AddressComboBox.ItemIndex = 0; a.AddressComboBox.OnChange(a.AddressComboBox); // the user picks the report-section row kind
                    Assert.IsType<ARM_RowToAddressFrameUnit.TARM_RowToAccountIdAddressFrame>(a.FactoryPanel.get_Controls(0));
                    a.OkButton.Click();
                    return;
                }
                var d = (EditAccountIdsDlgUnit.TEditAccountIdsForm)f;
                MvPages001Tests.Type(d.FixedAccountIdsMemo, "1930, 3010");
                d.AddNewButton.Click();
                d.OkButton.Click();
            }, () => EditAccountIdsDlgUnit.TEditAccountIdsForm.ShowDlg(EditAccountIdsDlgUnit.TEditAccountIdsForm.Meta.Instance, qm, AccountIdExpressionUnit.TCoatType.ctNew, ids)));
            Assert.Contains("1930", ids.AccountIds);
            Assert.Equal(0, ids.Count);
        }

        /// <summary>017's account id expression (TJournalEntryQueryForm's account buttons): OK on an empty list (valid) gives mrOk.</summary>
        [Fact]
        public void AccountIdExpression_AcceptsAnEmptyList()
        {
            var qm = Audit001.NewFile().TaQueryManager;
            var e = new AccountIdExpressionUnit.TSuperAccountIdExpression(TaExpressionUnit.TExpressionType.etLedgerEntryAccountId);
            Assert.Equal((int)TModalResult.mrOk, Answered(f => ((AccountIdFormUnit.TAccountIdForm)f).OKButton.Click(),
                () => AccountIdFormUnit.TAccountIdForm.ShowAccountIdForm(qm, e)));
        }

        /// <summary>044's comparative values (AddYearActionExecute): a year 1900-2099 is taken; another keeps the dialog open.</summary>
        [Fact]
        public void ComparativeYear_IsTaken_OnlyWhenItIsAYear()
        {
            Host001.Start();
            int year = 0;
            Assert.True(Answered(f => { var d = (KeyRatioComparativeValueAddYearDlgUnit.TComparativeValuesAddYearForm)f; MvPages001Tests.Type(d.YearEdit, "2023"); d.OKButton.Click(); },
                () => KeyRatioComparativeValueAddYearDlgUnit.TComparativeValuesAddYearForm.ShowDlg(KeyRatioComparativeValueAddYearDlgUnit.TComparativeValuesAddYearForm.ax.fp, out year, out _)));
            Assert.Equal(2023, year);
            Assert.False(Answered(f => { var d = (KeyRatioComparativeValueAddYearDlgUnit.TComparativeValuesAddYearForm)f; MvPages001Tests.Type(d.YearEdit, "1899"); d.OKButton.Click(); },
                () => KeyRatioComparativeValueAddYearDlgUnit.TComparativeValuesAddYearForm.ShowDlg(KeyRatioComparativeValueAddYearDlgUnit.TComparativeValuesAddYearForm.ax.fp, out year, out _)));
        }

        /// <summary>040's PDF settings (TSavePdfDialog.PdfButtonClick): the owner password typed twice is taken; two that differ keep the dialog open.</summary>
        [Fact]
        public void PdfSettings_TakeTheOwnerPassword_OnlyWhenRepeated()
        {
            Host001.Start();
            var settings = new PdfExportSettingsUnit.TPdfExportSettings();
            Func<string, bool> show = repeat => Answered(f =>
            {
                var d = (PDFExportSettingsFormUnit.TPDFSettingsForm)f;
                d.UseSecurityCheckBox.Checked = true;
                MvPages001Tests.Type(d.OwnerPasswordEdit, "hemligt");
                MvPages001Tests.Type(d.RepeatPasswordEdit, repeat);
                d.OKButton.Click();
            }, () => PDFExportSettingsFormUnit.TPDFSettingsForm.ShowDialog(PDFExportSettingsFormUnit.TPDFSettingsForm.ed.ro, settings));
            Assert.False(show("annat"));
            Assert.True(show("hemligt"));
            Assert.Equal("hemligt", settings.OwnerPassword);
        }

        /// <summary>049's external documents: a web address and its description edited (AddUrl), a linked file's path and description (EditInformation).</summary>
        [Fact]
        public void ExternalDocuments_TakeWhatTheUserTyped()
        {
            Host001.Start();
            string url = "http://a.se", description = "";
            Assert.True(Answered(f =>
            {
                var d = (ExternalDocumentEditEmbeddedDocumentFormUnit.TExternalDocumentEditEmbeddedDocumentForm)f;
                MvPages001Tests.Type(d.FileNameEdit, "http://b.se"); MvPages001Tests.Type(d.DescriptionEdit, "Bolagsverket"); d.OkButton.Click();
            }, () => ExternalDocumentEditEmbeddedDocumentFormUnit.TExternalDocumentEditEmbeddedDocumentForm.ShowDlg(ExternalDocumentEditEmbeddedDocumentFormUnit.TExternalDocumentEditEmbeddedDocumentForm.Exec, ref url, ref description)));
            Assert.Equal(("http://b.se", "Bolagsverket"), (url, description));
            var linked = new ExternalDocumentUnit.TExternalDocument(Audit001.Temp("avtal.txt"), null, null);
            Assert.True(Answered(f =>
            {
                var d = (ExternalDocumentEditLinkedDocumentFormUnit.TExternalDocumentEditLinkedDocumentForm)f;
                MvPages001Tests.Type(d.DescriptionEdit, "Avtal"); d.OkButton.Click();
            }, () => ExternalDocumentEditLinkedDocumentFormUnit.TExternalDocumentEditLinkedDocumentForm.ShowDlg(ExternalDocumentEditLinkedDocumentFormUnit.TExternalDocumentEditLinkedDocumentForm.Exec, linked)));
            Assert.Equal("Avtal", linked.Description);
        }

        /// <summary>071's chart-of-accounts question (AskUserForCorrectChartOfAccounts): OK gives the type the user left chosen.</summary>
        [Fact]
        public void ChartOfAccountsType_GivesTheChosenType()
        {
            Host001.Start();
            var form = new SieChartOfAccountsTypeFormUnit.TSieChartOfAccountsTypeForm(null, SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrOld,
                SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe.coatistbUnknown, "", false, false, SieChartOfAccountsTypeFormUnit.TSieChartOfAccountsTypeForm.cw.muffopimmPreferOtherIfUnknown);
            Assert.True(form.OldChartOfAccountsRadioButton.Checked); // what the file states
            form.NewChartOfAccountsRadioButton.Checked = true;
            Assert.Equal((int)TModalResult.mrOk, DialogAcceptTests.Press(form, "OKButton"));
            Assert.Equal(SieChartOfAccountsTypeFormUnit.TChosenChartOfAccountsType.ccoatNew, form.ChosenChartOfAccountsType);
        }

        /// <summary>033's SNI business codes (the fundamental data's business-code button; here from a list file): OK takes the leaf
        /// the user selected; a group heading keeps the dialog open.</summary>
        [Fact]
        public void BusinessCodeTree_TakesTheSelectedLeaf()
        {
            Host001.Start();
            string list = Audit001.Temp("sni.txt");
            System.IO.File.WriteAllText(list, "01  Jordbruk\r\n\t01110  Odling av spannmål\r\n");
            Func<int, string> sni = item =>
            {
                string row = null;
                bool ok = Answered(f => { var d = (SniFormUnit.TSniForm)f; d.TreeView.Selected = d.TreeView.Items[item]; d.OkButton.Click(); },
                    () => SniFormUnit.TSniForm.ShowDlg(list, out row));
                return ok ? row : null;
            };
            Assert.Equal("01110  Odling av spannmål", sni(1));
            Assert.Null(sni(0));
        }

        /// <summary>027's APTA questions on a new file: a test question edited from 001's Apta frame (EditTestButtonClick) and a
        /// selection query (the work paper's edit button) take the caption the user typed.</summary>
        [Fact]
        public void AptaQuestions_TakeTheTypedCaption()
        {
            var s = Audit001.NewFile();
            var question = new AptaTestTypesUnit.TAptaTestQuery { Caption = "Moms" };
            question.BaseAccountsNewCOAT.AccountIds = question.BaseAccountsOldCOAT.AccountIds = "3010";
            question.ContraAccountsNewCOAT.AccountIds = question.ContraAccountsOldCOAT.AccountIds = "2611";
            s.AptaQueryManager.TestQuestions.Add(question);
            var frame = new MvAptaTestFrameUnit.TMvAptaTestFrame(null);
            frame.InitGui(null, s, (AuditFormMdUnit.TAuditFormMd)Audit001.Item(s, nameof(MvAptaTestUnit.TMvAptaTestModel)).FormDataNeeded());
            frame.TestQuestionsStringGrid.Row = frame.TestQuestionsStringGrid.RowCount - 1; // the user marks the question's row
            Answered(f => { var d = (AptaTestQueryFormUnit.TAptaTestQueryForm)f; MvPages001Tests.Type(d.CaptionEdit, "Moms 25 %"); d.OkButton.Click(); },
                () => { frame.EditTestButton.Click(); return 0; });
            Assert.Equal("Moms 25 %", question.Caption);
            var query = new GarvoLia.TAptaSelectionQuery { Caption = "Stora belopp" };
            Assert.True(Answered(f => { var d = (AptaSelectionQueryFormUnit.TAptaSelectionQueryForm)f; MvPages001Tests.Type(d.CaptionEdit, "Belopp över 10 000"); d.OkButton.Click(); },
                () => AptaSelectionQueryFormUnit.TAptaSelectionQueryForm.ShowDlg(s.TaQueryManager, query, s.TaQueryManager.NewChartOfAccountsTypeActive(), false)));
            Assert.Equal("Belopp över 10 000", query.Caption);
        }

        /// <summary>029's account dialog (the accounts list's ModifySelectedAccount): OK stores the name the user typed.</summary>
        [Fact]
        public void AccountDialog_StoresTheTypedName()
        {
            var am = Audit001.NewFile().AccountsManager;
            var account = am.NewAccount(); account.AccountId = "1930"; account.AccountName = "Bank"; account.AccountType = AccountsManagerInterfaceUnit.TAccountType.atBalance;
            am.AddOrModifyAccount(account);
            var year = am.NewFinancialYear(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31)); am.AddOrModifyFinancialYear(year);
            Assert.True(Answered(f => { var d = (AccountAndBalanceFormUnit.TAccountAndBalanceForm)f; MvPages001Tests.Type(d.AccountNameEdit, "Företagskonto"); d.OKButton.Click(); },
                () => AccountAndBalanceFormUnit.TAccountAndBalanceForm.ShowDialog(account, am, AccountsManagerUITypes.TAccountCommand.acModify, false, year.UniqueId, -1, null, false)));
            Assert.Equal("Företagskonto", am.GetAccount("1930").AccountName);
        }

        /// <summary>065's expression dialog (the document generator's group condition): OK gives the caller the expression typed.</summary>
        [Fact]
        public void ExpressionDialog_GivesTheTypedExpression()
        {
            Host001.Start();
            var eval = new MideRex.TCyveviaReportExprEval("", null);
            Assert.True(Answered(f => { var d = (ExpressionFormUnit.TExpressionForm)f; MvPages001Tests.Type(d.ExpressionEdit, "1 = 1"); d.OKButton.Click(); },
                () => ExpressionFormUnit.TExpressionForm.ShowDialog(eval, true, false)));
            Assert.Equal("1 = 1", eval.Expr);
        }

        /// <summary>029's journal-entry list (TSelectJournalEntryForm.ShowDlg): the user chooses the entry and presses Select (its
        /// action, enabled by its Update only with an entry chosen); ShowDlg gives the entry.</summary>
        [Fact]
        public void SelectJournalEntryDialog_GivesTheChosenEntry()
        {
            var am = Audit001.NewFile().AccountsManager;
            am.AddOrModifyFinancialYear(am.NewFinancialYear(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31)));
            var journal = am.NewJournal("A"); am.AddOrModifyJournal(journal);
            var entry = am.NewJournalEntry(); entry.JournalUniqueId = journal.UniqueId; entry.JournalEntryId = "7"; entry.JournalEntryDate = new DateTime(2024, 3, 15);
            am.AddOrModifyJournalEntry(entry);
            var chosen = Answered(f => { var d = (SelectJournalEntryFormUnit.TSelectJournalEntryForm)f; d.ListView.ItemIndex = 0; d.SelectJournalEntryButton.Click(); },
                () => SelectJournalEntryFormUnit.TSelectJournalEntryForm.ShowDlg(am, -1, "", "", "", false, false, false));
            Assert.Equal("7", chosen.JournalEntryId);
        }

        /// <summary>065's expression dialog with its operator and function buttons enabled (UsePsEval, the dialog's default; the
        /// program's two callers, a group's condition and 051's section settings, turn them off): AND, = and IsEmpty insert their text.</summary>
        [Fact]
        public void ExpressionDialog_OperatorButtonsInsertTheirText()
        {
            Host001.Start();
            string text = null;
            Assert.False(Answered(f => { var d = (ExpressionFormUnit.TExpressionForm)f; d.ANDButton.Click(); d.EqualButton.Click(); d.IsEmptyButton.Click(); text = d.ExpressionEdit.Text; d.CancelButton.Click(); },
                () => ExpressionFormUnit.TExpressionForm.ShowDialog(new MideRex.TCyveviaReportExprEval("", null), true)));
            Assert.Contains(" AND ", text);
            Assert.Contains("= ", text);
            Assert.Contains("IsEmpty(\"AddrId\")", text);
        }
    }
}
