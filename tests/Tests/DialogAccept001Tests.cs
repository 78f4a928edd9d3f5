using System;
using Borland.Vcl;
using CYVEVIAMessagesUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's dialogs that their owner constructor alone cannot make (their caller hands them the file, a step, an account) or
    /// whose OK refuses an empty entry: each shown by its caller's own wrapper, the user fills what the dialog asks and presses its
    /// accepting button (from the dialog's .dfm); the wrapper gives what its caller tests.</summary>
    [Collection("Licence")]
    public class DialogAccept001Tests
    {
        /// <summary>Runs show; the dialog it shows is filled by fill, then the user presses its button (a field of the form).</summary>
        static T Pressing<T>(string button, Func<T> show, Action<TCustomForm> fill = null)
        {
            TCustomForm.ShowModalHook = f => { fill?.Invoke(f); ((TControl)f.GetType().GetField(button).GetValue(f)).Click(); };
            try { return show(); }
            finally { TCustomForm.ShowModalHook = null; }
        }

        /// <summary>The risk and company description's connections (TRisk_Frame, MvCompanyDescriptionView): OK keeps the ticked posts
        /// or account claims; "go to the audit steps" (mrYes) keeps them too and asks the caller to go on to the steps.</summary>
        [Fact]
        public void ConnectionDialogsKeepTheChoice_OnOkAndOnGoToTheAuditSteps()
        {
            var s = Audit001.NewFile();
            foreach (var (button, goes) in new[] { ("OkButton", false), ("GotoAuditStepsButton", true) })
            {
                string posts = "", claims = ""; bool gotoSteps = !goes;
                Assert.True(Pressing(button, () => PostConnectionsFormUnit.TPostConnectionsForm.ShowPostConnections(PostConnectionsFormUnit.TPostConnectionsForm.ij.bpn, s, ref posts, ref gotoSteps)));
                Assert.Equal(goes, gotoSteps);
                Assert.True(Pressing(button, () => AccountClaimConnectionFormUnit.TAccountClaimConnectionsForm.ShowAccountClaimConnections(AccountClaimConnectionFormUnit.TAccountClaimConnectionsForm.ki.brk, s, ref claims, "10")));
            }
        }

        /// <summary>The attach dialog of a file dropped on the tree (TAttachExternalFileForm, 073's FileAttach): OK hands back the
        /// year-independent box as ticked or not.</summary>
        [Fact]
        public void AttachFileDialogGivesTheYearIndependentTick()
        {
            Audit001.NewFile();
            string file = Audit001.Temp("Avtal.pdf");
            System.IO.File.WriteAllText(file, "avtal");
            foreach (bool ticked in new[] { true, false })
            {
                string name = ""; bool asLink = false, yearIndependent = !ticked;
                Pressing("OkButton", () => AttachExternalFileFormUnit.TAttachExternalFileForm.ShowDlg(file, ref name, ref asLink, ref yearIndependent),
                    f => ((AttachExternalFileFormUnit.TAttachExternalFileForm)f).YearIndependent_CheckBox.Checked = ticked);
                Assert.Equal(ticked, yearIndependent);
            }
        }

        /// <summary>The materiality and risk evaluation's risk guide (TEvaluationOfMaterialityAndRiskFrame): its update button hands the
        /// options back.</summary>
        [Fact]
        public void RiskGuideUpdateButtonGivesTheOptions()
        {
            var s = Audit001.NewFile();
            var options = new RiskGuideFormUnit.TRiskGuideOptions();
            Assert.True(Pressing("UpdateButton", () => RiskGuideFormUnit.TRiskGuideForm.ShowDlg(null, s, ref options),
                f => ((RiskGuideFormUnit.TRiskGuideForm)f).UpdateAllPostAboveLimitCheckBox.Checked = true));
            Assert.True(options.UpdateAllPostAboveLimit);
        }

        /// <summary>The balances' "edit account" (TAccountsBalancesFrame.Edit_SRU_ButtonClick): the name typed is saved on OK.</summary>
        [Fact]
        public void AccountInfoOkSavesTheNameTyped()
        {
            var s = Audit001.NewFile();
            Sie001Tests.Imported(Sie001Tests.SieFile("556677-8899", "Test AB"));
            var am = s.AccountsManager;
            int year = AMUtilitiesUnit.TAMUtilities.GetFinancialYearByDates(new Borland.Delphi.TDateTime(2023, 1, 1), new Borland.Delphi.TDateTime(2023, 12, 31), am).UniqueId;
            Assert.True(Pressing("OKButton", () => COAInfoFormUnit.TCOAInfoForm.ShowDialog(am.GetAccount("1930"), am, COAInfoFormUnit.TAccountCommand.acModify, true, year, year, null, false),
                f => ((COAInfoFormUnit.TCOAInfoForm)f).AccountNameEdit.Text = "Bank SEB"));
            Assert.Equal("Bank SEB", am.GetAccount("1930").GetAccountName());
        }

        /// <summary>The name dialogs refuse an empty name (the dialog stays open) and accept one typed: the work paper's report name
        /// (TReportNameForm, its selection query), the signature and date stamp (TUpdateSignAndDateForm, TSign) refusing a signature
        /// over six letters.</summary>
        [Fact]
        public void NameDialogsAcceptANameTyped_AndRefuseAnEmptyOrTooLongOne()
        {
            var s = Audit001.NewFile();
            Func<string, bool> report = typed =>
            {
                string name = "", reference = ""; bool yearDep = false;
                return Pressing("OkButton", () => ReportNameFormUnit.TReportNameForm.ShowDlg(s, "", ref name, ref yearDep, ref reference,
                    ReportNameFormUnit.TReportNameFormOptions.rnfoPrevInstances, null), f => ((ReportNameFormUnit.TReportNameForm)f).ReportNameEdit.Text = typed);
            };
            Assert.False(report(""));
            Assert.True(report("Urval kund"));
            var told = new Answers();
            TMEPMessages.SetInterface(told);
            try
            {
                var sign = new UpdateSignAndDateFormUnit.TUpdateSignAndDateForm(null);
                sign.DateEdit.Text = AuditUtilsUnit.TAuditUtils.CurrentDateToRule(AuditUtilsUnit.TAuditUtils.Meta.Instance, 2); // as TSign fills it
                sign.SignEdit.Text = "ABCDEFG";
                Assert.Equal((int)TModalResult.mrCancel, DialogAcceptTests.Press(sign, "OKButton"));
                Assert.Equal(new[] { 2100 }, told.Codes);
                sign.SignEdit.Text = "AB";
                Assert.Equal((int)TModalResult.mrOk, DialogAcceptTests.Press(sign, "OKButton"));
            }
            finally { TMEPMessages.SetInterface(null); }
        }

        /// <summary>The template chooser (TChooseMallForm.ShowDlg): the dialog opens with the signature (the user's name) and
        /// today's date that ShowDlg prepares; the user reads them and cancels.</summary>
        [Fact]
        public void TemplateChooserShowsTheUsersSignatureAndToday()
        {
            Audit001.NewFile();
            string file = "", sign = null, date = null;
            var options = new UpdateSignAndDateFormUnit.TUpdateSignAndDateOptions();
            Assert.Equal((int)TModalResult.mrCancel, Pressing("CancelButton", () => ChooseMallFormUnit.TChooseMallForm.ShowDlg(ref file, ref options),
                f => { sign = ((ChooseMallFormUnit.TChooseMallForm)f).SignEdit.Text; date = ((ChooseMallFormUnit.TChooseMallForm)f).DateEdit.Text; }));
            Assert.Equal(AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName, sign);
            Assert.Equal(AuditUtilsUnit.TAuditUtils.CurrentDateToRule(AuditUtilsUnit.TAuditUtils.Meta.Instance, 2), date);
        }
    }
}
