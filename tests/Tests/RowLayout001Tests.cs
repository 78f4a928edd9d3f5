using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AccountVisualRows;
using Borland.Delphi;
using KeyRatioRowAttributeUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 with 069's row layouts: the file's accounts on its income-statement and balance-sheet rows (TAuditStorageUnit's
    /// account row model manager and its two key-ratio visual row managers).</summary>
    [Collection("Licence")]
    public class RowLayout001Tests
    {
        /// <summary>A section layout (.arm) of the kind the template guide offers: one income-statement row on the accounts
        /// 3000-3999, one balance-sheet row on 1000-1999, each giving its value to the key-ratio term R1.</summary>
        static string Layout()
        {
            string file = Audit001.Temp("Kvarnbo.arm");
            var arm = new TemplateFileUnit.TTemplateFile(file, TemplateFileBaseUnit.TTemplateFileMode.tfmWrite);
            arm.Metadata.Name = "Kvarnbo";
            foreach (var (part, caption, accounts) in new[] { ("IncomeStatement.xml", "Nettoomsättning", "3000-3999"), ("BalanceSheet.xml", "Kassa och bank", "1000-1999") })
            {
                var rm = new AccountRows.TDataRowManager(null, null) { DefaultSettingsXml = "<default-visual-settings/>" };
                rm.Languages.Add("sv");
                var row = new AccountRows.TDataRow(rm); rm.Root.AddChild(row); row["sv"] = caption; rm.AddAccounts(accounts, row);
                TKeyRatioRowAttributeMetaData.GetInstance(rm, true).AddKeyRatioItem(new TKeyRatioItem("R1", "Nettoomsättning", false));
                rm.AddRowAttribute(RowAttributeFactoryUnit.TRowAttributeFactory.GetAttribute(KeyRatioRowAttributeUnit.Units.KeyRatioRowAttributeUnit.KeyRatioRowAttributeId, AccountRowManagerTypes.TRowAttributeKind.rakRow));
                row.RowAttributes.ContainsId(KeyRatioRowAttributeUnit.Units.KeyRatioRowAttributeUnit.KeyRatioRowAttributeId).SetValue("", null, "R1");
                var data = new Borland.Vcl.TMemoryStream();
                rm.SaveAsTemplate(data);
                arm.AddDataStream(part, data);
            }
            arm.WriteMetadata();
            arm.Dispose();
            return file;
        }

        /// <summary>The key-ratio manager the manager's key-ratio setting works with (null without the setting).</summary>
        static object KeyRatioManagerOf(TVisualRowManager m)
        {
            var setting = TKeyRatioRowAttributeSetting.GetInstance(m, false);
            return setting == null ? null : typeof(TKeyRatioRowAttributeSetting).GetField("FManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(setting);
        }

        /// <summary>A new user's file: the bookkeeping imported (SIE: 1930 Bank 6000, 3010 sales -5000 for 2023), then the section
        /// layout chosen (what the template guide's OK does with the chosen .arm: UpdateRowManagerTemplate), which changes the
        /// rows: the imported accounts sit on them with their values, and both key-ratio managers have the key-ratio setting
        /// again with the file's key-ratio manager (reading the layout's settings dropped it). File > New then closes the file
        /// without an exception: freeing its rows re-initialises nothing on a file that is going.</summary>
        [Fact]
        public void FileWithRowLayoutsKeepsItsKeyRatioSettingAndClosesOnNew()
        {
            var s = Audit001.NewAppFile();
            Sie001Tests.Imported(Sie001Tests.SieFile("556677-8899", "Kvarnbo AB"));
            s.UpdateRowManagerTemplate(Layout(), false);

            Assert.True(s.IncomeStatementVisualRowManager.GetAccountRow("3010").Visible);
            Assert.True(s.IncomeStatementVisualRowManager.GetAccountRow("3010").Values.HasValues());
            Assert.True(s.BalanceSheetVisualRowManager.GetAccountRow("1930").Visible);
            Assert.Equal((Currency)6000m, s.BalanceSheetVisualRowManager.GetAccountRow("1930").Values[0]);
            Assert.Same(s.KeyRatioManager, KeyRatioManagerOf(s.IncomeStatementVisualRowManager));
            Assert.Same(s.KeyRatioManager, KeyRatioManagerOf(s.BalanceSheetVisualRowManager));
            Assert.Null(KeyRatioManagerOf(s.UserIncomeStatementVisualRowManager)); // the "default" managers get no key-ratio setting

            Assert.True(Audit001.App.NewAppDocument());
            Assert.NotSame(s, Audit001.App.ActiveStorageUnit);
        }

        /// <summary>In the user's order: the layout chosen first, then the bookkeeping imported; the same year imported
        /// again (question 1401 answered OK) and a new financial year (its dialog's OK, the file not saved) rebuild the main
        /// account list, and the accounts stay on their rows with their values, the rows' sums and key-ratio values (after the
        /// new year, as the year before).</summary>
        [Fact]
        public void RowsKeepTheirAccountsWhenTheYearIsImportedAgainAndANewYearAdded()
        {
            var s = Audit001.NewAppFile();
            s.UpdateRowManagerTemplate(Layout(), false);
            string sie = Sie001Tests.SieFile("556677-8899", "Kvarnbo AB");
            ServiceProviderUnit.TServiceProvider.GetInstance().RegisterServices(new Sie001Tests.Summary());
            try { Assert.True(Sie001Tests.Import(sie)); Assert.True(Sie001Tests.Import(sie, new Answers { Answer = CYVEVIAMessagesUnit.TAskMsgResult.amOK })); }
            finally { ServiceProviderUnit.TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Modules.Imports.Sie.SieImportControl()); }
            Kept(s, 0);
            NewYearDocumentationPdfUnit.TNewYearDocumentationPdf.SetInterface(new DialogAcceptPartsTests.NoPdf());
            CYVEVIAMessagesUnit.TMEPMessages.SetInterface(new Answers { Answer = CYVEVIAMessagesUnit.TAskMsgResult.AskMsgResultNo });
            Borland.Vcl.TCustomForm.ShowModalHook = f => (f as NewPeriodOrFinancialYearGuideDlgUnit.TNewPeriodOrFinancialYearDlg)?.OKButton.Click();
            try { s.NewPeriod(); }
            finally { Borland.Vcl.TCustomForm.ShowModalHook = null; CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null); }
            Kept(s, 1);
        }

        static void Kept(AuditStorageUnit.TAuditStorageUnit s, int year)
        {
            foreach (var (vrm, id, value) in new[] { (s.IncomeStatementVisualRowManager, "3010", -5000m), (s.BalanceSheetVisualRowManager, "1930", 6000m) })
            {
                var account = vrm.GetAccountRow(id);
                Assert.Equal((Currency)value, account.Values[year]);
                Assert.Equal((Currency)value, ((CustomVisualRows.TCustomVisualRow)account.Parent).Values[year]);
                Assert.Equal((Currency)value, TKeyRatioRowAttributeSetting.GetInstance(vrm, false).GetKeyRatioValue("R1").Values[year]);
                Assert.Equal(0, ((AccountRows.TDataRowManager)vrm.DataRowManager).AccountList.GetNotConnected().Count);
            }
        }

        /// <summary>The program's start registers the row-exclusion attribute and the sum rows' frame (their units'
        /// initialization). A layout's rows take the attribute; its "Edit exclusion kinds" (run as the template editor's menu runs
        /// it) takes the kind the user types and refuses the same id again, and the row's exclusion button sets the kind on the row.
        /// In the file's row layout, a row the user adds and makes a sum row shows the sum row's frame.</summary>
        [Fact]
        public void RowLayoutOffersExclusionKinds_AndASumRowShowsItsFrame()
        {
            var s = Audit001.NewAppFile();
            string id = RowExclusionAttributeUnit.Units.RowExclusionAttributeUnit.RowExclusionAttributeId, refused = null;
            var rm = new TemplateAccountRows.TTemplateDataRowManager { DefaultSettingsXml = "<default-visual-settings/>" };
            var row = new TemplateAccountRows.TTemplateDataRow(rm); rm.Root.AddChild(row);
            var exclusion = RowAttributeFactoryUnit.TRowAttributeFactory.GetAttribute(id, AccountRowManagerTypes.TRowAttributeKind.rakRow);
            rm.AddRowAttribute(exclusion);
            Borland.Vcl.Units.Dialogs.MessageHook = m => { refused = m; return 0; };
            Borland.Vcl.TCustomForm.ShowModalHook = f =>
            {
                if (f is EditRowExclusionsFormUnit.TEditRowExclusionsForm e) { e.AddKindButton.Click(); e.AddKindButton.Click(); e.OkButton.Click(); }
                else if (f is ModifyKindFormUnit.TModifyKindForm k) { MvPages001Tests.Type(k.IdEdit, "K1"); MvPages001Tests.Type(k.DescriptionEdit, "Koncern"); k.OkButton.Click(); }
                else { var x = (RowExclusionAttributeFormUnit.TRowExclusionAttributeForm)f; x.CheckListBox.set_Checked(0, true); x.OkButton.Click(); }
            };
            try
            {
                exclusion.GetTemplateMenuAction(rm, 0).Execute();
                row.RowAttributes.ContainsId(id).ButtonClicked(new TemplateAccountVisualRows.TTemplateVisualRowManager(rm).FindVisualRow(row, true));
            }
            finally { Borland.Vcl.TCustomForm.ShowModalHook = null; Borland.Vcl.Units.Dialogs.MessageHook = null; }
            Assert.Equal("K1=Koncern", RowExclusionAttributeUnit.TRowExclusionAttributeMetaData.GetInstance(rm, false).Kinds.CommaText);
            Assert.Equal("Id \"K1\" already exists.", refused);
            Assert.Equal("K1", ((RowExclusionAttributeUnit.TRowExclusionAttribute)row.RowAttributes.ContainsId(id).GetInstance()).GetKindList().CommaText);

            var v = MvFrames001Tests.RowManagerView(s);
            v.AddRowSpeedButton.Click();
            MvFrames001Tests.Click(v, 1);
            ((VisualDataRowFrameUnit.TVisualDataRowFrame)MvFrames001Tests.RowFrame(v)).SumMvCheckBox.Checked = true;
            MvFrames001Tests.Click(v, 0); // the user leaves the row (its change kept), then clicks its sum row below it
            MvFrames001Tests.Click(v, 2);
            Assert.IsType<VisualSumRowFrameUnit.TVisualSumRowFrame>(MvFrames001Tests.RowFrame(v));
            v.Free();
        }

        /// <summary>The error scan (the registered seekers, TRegisterNeededDelphiClasses) on a balance sheet whose bank account sits six
        /// levels down, under a row with a work page of no post whose parent rows have no work page: the scan ends and warns that the
        /// account's post link is missing.</summary>
        [Fact]
        public void ErrorScanWarnsOfAMissingPostWhereOnlyTheAccountsRowHasAWorkPage()
        {
            var s = Audit001.NewAppFile();
            Sie001Tests.Imported(Sie001Tests.SieFile("556677-8899", "Kvarnbo AB"));
            var rm = (AccountRows.TDataRowManager)s.BalanceSheetVisualRowManager.DataRowManager;
            rm.AddRowAttribute(RowAttributeFactoryUnit.TRowAttributeFactory.GetAttribute(WorkPageRowAttributeUnit.Units.WorkPageRowAttributeUnit.WorkPageRowAttributeId, AccountRowManagerTypes.TRowAttributeKind.rakRow));
            RowUnit.TRow parent = rm.Root; AccountRows.TDataRow row = null;
            for (int level = 0; level < 6; level++) { row = new AccountRows.TDataRow(rm) { HasSum = level < 5 }; parent.AddChild(row); parent = row; }
            row.RowAttributes.Add(new WorkPageRowAttributeUnit.TWorkPageRowAttribute(AccountRowManagerTypes.TRowAttributeKind.rakRow));
            rm.AddAccounts("1900-1999", row);
            ErrorRegistrationUnit.TRegisterErrorSeeker.GetInstance().SeekErrors(s, ErrorRegistrationUnit.TTimePoint.tpUpdateAll);
            var errors = ErrorRegistrationUnit.TRegisterError.GetInstance();
            Assert.Contains("Koppling till Post saknas i avsnittsindelningen för 1930 Bank", Enumerable.Range(0, errors.ErrorCount).Select(i => errors[i].ErrorText));
        }

        /// <summary>A data row manager that is freed tells its visual row managers first (rmcDestroying): they go before its rows,
        /// so their observers hear that they are going and nothing of the rows' freeing.</summary>
        [Fact]
        public void FreedRowManagerTakesItsVisualManagersFirst()
        {
            AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
            var rm = new AccountRows.TDataRowManager(new MainAccountListUnit.TMainAccountList(AccountRowManagerJobTests.Book(), 1), null);
            var sales = new AccountRows.TDataRow(rm); rm.Root.AddChild(sales); rm.AddAccounts("3000-3999", sales);
            var vrm = new TVisualRowManager(rm, new AccountRowManagerSummation.TIncomeStatementSummation());
            Assert.True(vrm.GetAccountRow("3010").Visible);
            var heard = new List<CustomVisualRows.TVisualRowManagerCommand>();
            vrm.AddObserver((c, d) => heard.Add(c));
            rm.Free();
            Assert.True(vrm.Destroying);
            Assert.Equal(new[] { CustomVisualRows.TVisualRowManagerCommand.vrmcDestroying }, heard.ToArray());
        }
    }
}
