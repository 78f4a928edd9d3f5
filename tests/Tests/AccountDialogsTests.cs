using System.Linq;
using Borland.Vcl;
using MvModelUnit;
using Xunit;

namespace Tests
{
    /// <summary>The dialogs on a file's accounts and financial years, their Mv controls bound by their .dfm texts
    /// (src/UpdateFinancialYearFormUnit, src/ConvertAccountsFormUnit, src/JournalEntriesAddressSettingsFormUnit): each opened
    /// as the program opens it shows the file's data.</summary>
    [Collection("Licence")]
    public class AccountDialogsTests
    {
        /// <summary>The company data page's financial-year button: the dialog lists the file's year; the user adds the year
        /// before it with the dialog's add button and saves; the file has both years.</summary>
        [Fact]
        public void FinancialYearsDialog_FromTheCompanyDataPage_ListsTheYearsAndAddsTheOneBefore()
        {
            var s = Audit001.NewAppFile();
            CompDataUnit.TCompData.SetFinancialYear(s, "2023-01-01", "2023-12-31");
            int years = s.FinancialYears.Count;
            var view = MvPages001Tests.Open(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel));
            var page = (MvFundamentalDataViewUnit.TMvFundamentalDataFrame)view.Gui;
            bool shown = false;
            TCustomForm.ShowModalHook = f =>
            {
                var dlg = (UpdateFinancialYearFormUnit.TUpdateFinancialYearForm)f;
                shown = true;
                Assert.Empty(MvPages001Tests.Unbound(dlg));
                Assert.Equal(years, ((TGridMd)dlg.ModelManager.GetModelWithAddress("/base/grid")).RowCount());
                dlg.AddButton.Click();
                dlg.SaveButton.Click();
            };
            try { page.ModifyFinancialYearButton.Click(); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.True(shown);
            Assert.Equal(years + 1, s.FinancialYears.Count);
            Assert.Equal(new Borland.Delphi.TDateTime(2022, 12, 31), s.FinancialYears[years].EndDate);
            MvPages001Tests.Close(view);
        }

        /// <summary>The account conversion's dialog (TConvertAccountsForm.Execute, as TConvertAccountManager.Execute calls it; the
        /// program's own conversion from the start: TemplateGuide001Tests) on the file's accounts with no new account found: its
        /// controls are bound; the user cancels, is asked (message 2536) and confirms it.</summary>
        [Fact]
        public void ConvertAccountsDialog_IsBound_AndCancelIsConfirmed()
        {
            var s = Audit001.NewFile();
            var am = s.AccountsManager;
            var accounts = new ConvertAccountListUnit.TConvertAccountList();
            foreach (var (id, name) in new[] { ("1930", "Bank"), ("3010", "Forsaljning") }) // the file's accounts, as an import leaves them
            {
                var a = am.NewAccount(); a.AccountId = id; a.AccountName = name; am.AddOrModifyAccount(a);
                accounts.Add(new ConvertAccountListUnit.TConvertAccount(a, null, ""));
            }
            accounts.InitializeItems(true, null);
            var answers = new Answers { Answer = CYVEVIAMessagesUnit.TAskMsgResult.No };
            CYVEVIAMessagesUnit.TMEPMessages.SetInterface(answers);
            bool shown = false;
            TCustomForm.ShowModalHook = f =>
            {
                var dlg = (ConvertAccountsFormUnit.TConvertAccountsForm)f;
                shown = true;
                Assert.Empty(MvPages001Tests.Unbound(dlg));
                dlg.CancelButton.Click();
            };
            try { Assert.False(ConvertAccountsFormUnit.TConvertAccountsForm.Execute(accounts, am, null)); }
            finally { TCustomForm.ShowModalHook = null; CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null); }
            Assert.True(shown);
            Assert.Equal(new[] { 2536 }, answers.Codes);
        }

        /// <summary>The journal entries report's settings (no caller in the build: its wrapper Execute) on a file's accounts: the
        /// dialog lists the file's accounting object types and opens with the year's dates; the user presses OK and the settings
        /// take them.</summary>
        [Fact]
        public void JournalEntriesSettingsDialog_ShowsTheYearAndKeepsItOnOk()
        {
            var s = Audit001.NewFile();
            CompDataUnit.TCompData.SetFinancialYear(s, "2023-01-01", "2023-12-31");
            var am = s.AccountsManager;
            am.AddOrModifyFinancialYear(am.NewFinancialYear(new System.DateTime(2023, 1, 1), new System.DateTime(2023, 12, 31)));
            var type = am.NewAccountingObjectType(); type.ObjectTypeId = "1"; type.ObjectTypeName = "Kostnadsställe"; am.AddOrModifyAccountingObjectType(type);
            var settings = new JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TSettings(am);
            TCustomForm.ShowModalHook = f =>
            {
                var dlg = (JournalEntriesAddressSettingsFormUnit.TJournalEntriesAddressSettingsForm)f;
                Assert.Empty(MvPages001Tests.Unbound(dlg));
                var grid = (TGridMd)dlg.ModelManager.Model; // the file's accounting object type, not chosen, left aligned
                Assert.Equal(new[] { "Kostnadsställe", "Kostnadsställe", dlg.ColumnAlignmentStrMvComboBox.Items[0] }, new[] { 1, 2, 4 }.Select(c => ((TStrMd)grid.GetCell(c, 0)).Value));
                dlg.OkButton.Click();
            };
            try { Assert.True(JournalEntriesAddressSettingsFormUnit.TJournalEntriesAddressSettingsForm.Execute(am, 100, settings, 0)); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.Equal(new Borland.Delphi.TDateTime(2023, 12, 31), settings.JournalEntryDateUpTo);
        }

        /// <summary>The accounting objects' edit dialog (TAccountingObjectSettingsForm's edit): the user moves an object to another type,
        /// keeping its id, which that type has already; the dialog refuses it (message 2514) and stays open.</summary>
        [Fact]
        public void AccountingObjectDialog_RefusesAnIdTheNewTypeHasAlready()
        {
            var am = Audit001.NewFile().AccountsManager;
            var objects = new[] { "Kostnadsställe", "Projekt" }.Select(n =>
            {
                var t = am.NewAccountingObjectType(); t.ObjectTypeId = n.Substring(0, 1); t.ObjectTypeName = n; am.AddOrModifyAccountingObjectType(t);
                var o = am.NewAccountingObject(); o.ObjectId = "10"; o.ObjectName = n + " 10"; o.AccountingObjectTypeUniqueId = t.UniqueId; am.AddOrModifyAccountingObject(o);
                return o;
            }).ToArray();
            var answers = new Answers(); CYVEVIAMessagesUnit.TMEPMessages.SetInterface(answers);
            TCustomForm.ShowModalHook = f => { var d = (AccountingObjectFormUnit.TAccountingObjectForm)f; d.TypeComboBox.ItemIndex = 1; d.SaveButton.Click(); };
            try { Assert.False(AccountingObjectFormUnit.TAccountingObjectForm.ShowDlg(objects[0], am, false)); }
            finally { TCustomForm.ShowModalHook = null; CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null); }
            Assert.Equal(new[] { 2514 }, answers.Codes);
        }
    }
}
