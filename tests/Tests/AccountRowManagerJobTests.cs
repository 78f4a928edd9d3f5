using System;
using System.IO;
using AccountsManagerInterfaceUnit;
using AccountsManagerUnit;
using Borland.Delphi;
using Xunit;

namespace Tests
{
  public class AccountRowManagerJobTests
  {
    internal static IAccountsManager Book()
    {
      IAccountsManager am = new TAccountsManager();
      am.Init(Path.Combine(Path.GetTempPath(), "arm" + Guid.NewGuid().ToString("N") + ".mdb"), true, 1053);
      IFinancialYear fy = am.NewFinancialYear(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));
      am.AddOrModifyFinancialYear(fy);
      IJournal journal = am.NewJournal("A"); am.AddOrModifyJournal(journal);
      IJournalEntry je = am.NewJournalEntry();
      je.JournalUniqueId = journal.UniqueId; je.JournalEntryId = "1"; je.JournalEntryText = "Sale"; je.JournalEntryDate = new DateTime(2024, 3, 15);
      am.AddOrModifyJournalEntry(je);
      foreach (var (id, type, amount) in new[] { ("1910", TAccountType.atBalance, -60m), ("3010", TAccountType.atIncome, -100m), ("3020", TAccountType.atIncome, -20m), ("4010", TAccountType.atIncome, 180m) })
      {
        IAccount a = am.NewAccount(); a.AccountId = id; a.AccountName = id; a.AccountType = type; am.AddOrModifyAccount(a);
        ILedgerEntry le = am.NewLedgerEntry(je);
        le.AccountUniqueId = a.UniqueId; le.Amount = (Currency)amount; le.LedgerEntryDate = je.JournalEntryDate;
        am.AddOrModifyLedgerEntry(le);
      }
      return am;
    }

    [Fact]
    public void IncomeStatementRowsTakeTheirAccountsAndTheHeaderSumsThem()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var list = new MainAccountListUnit.TMainAccountList(Book(), 1);
      var rm = new AccountRows.TDataRowManager(list, null);
      var result = new AccountRows.TDataRow(rm) { HasSum = true }; rm.Root.AddChild(result);
      var sales = new AccountRows.TDataRow(rm); result.AddChild(sales); rm.AddAccounts("3000-3999", sales);
      var costs = new AccountRows.TDataRow(rm); result.AddChild(costs); rm.AddAccounts("4000-4999", costs);
      var vrm = new AccountVisualRows.TVisualRowManager(rm, new AccountRowManagerSummation.TIncomeStatementSummation());
      vrm.Summation();
      Assert.Equal((Currency)(-120m), vrm.FindVisualRow(sales, true).Values[0]);
      Assert.Equal((Currency)180m, vrm.FindVisualRow(costs, true).Values[0]);
      Assert.Equal((Currency)60m, vrm.FindVisualRow(result, true).SumRow.Values[0]);
    }

    [Fact]
    public void DeletedRowManagerIsNoLongerToldOfTheAccountListsChanges()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var list = new MainAccountListUnit.TMainAccountList(Book(), 1);
      var rm = new AccountRows.TDataRowManager(list, null);
      rm.Free(); // as TAccountRowModelManager.DeleteRowManager frees it
      list.StopObservers(); // the list tells its observers of an update
      list.StartObservers();
    }

    [Fact]
    public void RowManagerIsWrittenAsXmlAndReadBackWithItsAccounts()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var list = new MainAccountListUnit.TMainAccountList(Book(), 1);
      var rm = new AccountRows.TDataRowManager(list, null);
      rm.Languages.Add("sv");
      var sales = new AccountRows.TDataRow(rm) { HasSum = true }; rm.Root.AddChild(sales); rm.AddAccounts("3000-3999", sales);
      sales["sv"] = "Intäkter";
      new AccountVisualRows.TVisualRowManager(rm, null).SetDefaultSettings();
      var stream = new Borland.Vcl.TMemoryStream();
      rm.SaveStream(stream);
      stream.Position = 0;
      var copy = new AccountRows.TDataRowManager(list, null);
      copy.LoadStream(stream);
      var row = (AccountRows.TDataRow)copy.Root[0];
      Assert.Equal("Intäkter", row["sv"]);
      Assert.True(row.HasSum);
      var accounts = new Borland.Vcl.TObjectList(false);
      copy.GetRowsForAccount("3020", accounts);
      Assert.Equal(1, accounts.Count);
      // a file of a newer version than the reader knows is refused
      var xml = System.Text.Encoding.UTF8.GetString(stream.ToArray());
      Assert.ThrowsAny<Exception>(() => copy.LoadStream(new Borland.Vcl.TStringStream(System.Text.RegularExpressions.Regex.Replace(xml, "xml-version=\"[^\"]*\"", "xml-version=\"1.8\""), System.Text.Encoding.UTF8)));
    }

    [Fact]
    public void CashFlowTemplateRowsKeepTheirKindsAndGetTheirFrames()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var rm = new TemplateCashFlowRows.TTemplateCashFlowRowManager();
      rm.Languages.Add("sv");
      var header = rm.CreateNewRow(CashFlowRows.TCashFlowRow.TCFKind.cfHeader, "Löpande verksamhet"); rm.Root.AddChild(header);
      header.AddChild(rm.CreateNewRow(CashFlowRows.TCashFlowRow.TCFKind.cfManualEntry, "Justering"));
      new TemplateCashFlowVisualRows.TTemplateCashFlowVisualRowManager(rm).SetDefaultSettings();
      var stream = new Borland.Vcl.TMemoryStream();
      rm.SaveStream(stream);
      stream.Position = 0;
      var copy = new TemplateCashFlowRows.TTemplateCashFlowRowManager();
      copy.LoadStream(stream);
      var row = (TemplateCashFlowRows.TTemplateCashFlowRow)copy.Root[0];
      Assert.Equal("Löpande verksamhet", row["sv"]);
      Assert.Equal(CashFlowRows.TCashFlowRow.TCFKind.cfManualEntry, ((TemplateCashFlowRows.TTemplateCashFlowRow)row[0]).CFKind);
      var vrm = new TemplateCashFlowVisualRows.TTemplateCashFlowVisualRowManager(copy);
      var visual = vrm.FindVisualRow(row, true);
      Assert.IsType<TemplateCashFlowVisualRows.TTemplateCashFlowVisualHeaderRow>(visual);
      Assert.IsType<CashFlowVisualHeaderRowFrameUnit.TCashFlowVisualHeaderRowFrame>(RowFrameFactoryUnit.TRowFrameFactory.GetFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc, visual));
    }

    [Fact]
    public void ConsolidatedRowsAreImportedFromAnExportFile()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var file = Path.Combine(Path.GetTempPath(), "cons" + Guid.NewGuid().ToString("N") + ".txt");
      File.WriteAllLines(file, new[] { "#BokslutVersion 1.0", "#Version 1", "#Rowtype Header", "#ChildCount 2", "#GUID {H}", "#Rowtext Rörelsen",
        "#Rowtype Row", "#Rowkind OT", "#GUID {A}", "#Rowtext Nettoomsättning", "#ThisYearValue 1000", "#LastYearValue 900,50",
        "#Rowtype Row", "#Rowkind KS", "#GUID {B}", "#Rowtext Kostnader", "#ThisYearValue 300" }, System.Text.Encoding.GetEncoding(1252)); // ANSI, as the list reads it
      var rm = new ConsolidatedRows.TConsolidatedRowManager(null);
      rm.Import(file, "2.0", "sv", r => { });
      var header = (ConsolidatedRows.TConsolidatedRow)rm.Root[0];
      Assert.Equal("Rörelsen", header["sv"]);
      Assert.Equal(2, header.ChildCount);
      var sales = (ConsolidatedRows.TConsolidatedRow)header[0];
      Assert.Equal("{A}", sales.ID);
      Assert.Equal((Currency)1000m, sales.Values[0]);
      Assert.Equal((Currency)900.5m, sales.Values[1]);
      Assert.Equal((Currency)(-300m), ((ConsolidatedRows.TConsolidatedRow)header[1]).Values[0]); // KS rows come with the sign reversed
    }

    /// <summary>An export that version 2016.9 of the program wrote is imported by version 2016.10, a later one: its rows come in.</summary>
    [Fact]
    public void ConsolidatedExportOfAnEarlierVersionIsImported()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var file = Path.Combine(Path.GetTempPath(), "cons" + Guid.NewGuid().ToString("N") + ".txt");
      File.WriteAllLines(file, new[] { "#BokslutVersion 2016.9", "#Version 1", "#Rowtype Row", "#Rowkind OT", "#GUID {A}", "#Rowtext Nettoomsättning", "#ThisYearValue 1000" },
        System.Text.Encoding.GetEncoding(1252));
      var rm = new ConsolidatedRows.TConsolidatedRowManager(null);
      rm.Import(file, "2016.10", "sv", r => { });
      Assert.Equal(1, rm.Root.ChildCount);
      Assert.Equal((Currency)1000m, ((ConsolidatedRows.TConsolidatedRow)rm.Root[0]).Values[0]);
    }

    /// <summary>The row chooser in template mode opens the row-manager files in the options' list, one tab each; the user removes
    /// the tab of the balance sheet's file (the removal edits the options' list at once) and presses OK (the dialog reads the tabs
    /// that are left): the options list the income statement's file alone.</summary>
    [Fact]
    public void RemovedTabOfTheRowChooserTakesItsOwnFileOffTheList()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var options = new ChooseRowManagerRowsFormUnit.TChooseRowManagerRowsForm.TOptions { TemplateMode = true };
      var files = new System.Collections.Generic.List<string>();
      foreach (var caption in new[] { "Resultat", "Balans" })
      {
        var rm = new TemplateAccountRows.TTemplateDataRowManager { DefaultSettingsXml = "<default-visual-settings/>", Caption = caption };
        var file = Path.Combine(Path.GetTempPath(), caption + Guid.NewGuid().ToString("N") + ".xml");
        rm.SaveFile(file, false);
        options.AddRowManagerFileName(file);
        files.Add(file);
      }
      Borland.Vcl.TCustomForm.ShowModalHook = f =>
      {
        var form = (ChooseRowManagerRowsFormUnit.TChooseRowManagerRowsForm)f;
        for (int i = 0; i < form.PageControl.PageCount; i++)
          if (form.PageControl.get_Pages(i).Caption == "Balans") form.PageControl.ActivePageIndex = i;
        Borland.Vcl.Units.Dialogs.MessageHook = m => Borland.Vcl.Units.Controls.mrYes;
        try { form.RemoveButton.Click(); }
        finally { Borland.Vcl.Units.Dialogs.MessageHook = null; }
        form.OkButton.Click();
      };
      try { ChooseRowManagerRowsFormUnit.TChooseRowManagerRowsForm.Execute(new Borland.Vcl.TStringList(), options); }
      finally { Borland.Vcl.TCustomForm.ShowModalHook = null; }
      var names = new Borland.Vcl.TStringList();
      options.GetRowManagerFileNames(names);
      Assert.Equal(1, names.Count);
      Assert.Equal(files[0], names.get_Strings(0));
    }

    [Fact]
    public void RoundRowsOfEachYearAreSavedAndFoundAgain()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var rm = new TemplateAccountRows.TTemplateDataRowManager { DefaultSettingsXml = "<default-visual-settings/>", UseRoundRow = true, SameRoundRow = false };
      var a = new TemplateAccountRows.TTemplateDataRow(rm); rm.Root.AddChild(a);
      var b = new TemplateAccountRows.TTemplateDataRow(rm); rm.Root.AddChild(b);
      rm[0] = a; rm[1] = b;
      var stream = new Borland.Vcl.TMemoryStream();
      rm.SaveStream(stream);
      stream.Position = 0;
      var copy = new TemplateAccountRows.TTemplateDataRowManager();
      copy.LoadStream(stream);
      Assert.Equal(a.ID, copy[0].ID);
      Assert.Equal(b.ID, copy[1].ID);
    }

    [Fact]
    public void ModelManagerOpensAnArmTemplateIntoItsIncomeStatementAndBalanceSheet()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var file = Path.Combine(Path.GetTempPath(), "t" + Guid.NewGuid().ToString("N") + ".arm");
      var arm = new TemplateFileUnit.TTemplateFile(file, TemplateFileBaseUnit.TTemplateFileMode.tfmWrite);
      arm.Metadata.Name = "Standard";
      foreach (var (part, caption) in new[] { ("IncomeStatement.xml", "Intäkter"), ("BalanceSheet.xml", "Tillgångar") })
      {
        var rm = new AccountRows.TDataRowManager(null, null) { DefaultSettingsXml = "<default-visual-settings/>" };
        rm.Languages.Add("sv");
        var row = new AccountRows.TDataRow(rm); rm.Root.AddChild(row); row["sv"] = caption;
        var data = new Borland.Vcl.TMemoryStream();
        rm.SaveAsTemplate(data);
        arm.AddDataStream(part, data);
      }
      arm.WriteMetadata();
      arm.Dispose();
      var mm = new AccountRowModelManagerUnit.TAccountRowModelManager();
      mm.OpenTemplate(file, false);
      Assert.True(mm.IsTemplateLoaded());
      Assert.Equal("Standard", mm.TemplateMetaData.Name);
      Assert.Equal("Intäkter", ((CustomDataRows.TCustomDataRow)mm.FindRowManager(AccountRowModelManagerUnit.TAccountRowModelManager.IncomeStatementId).Root[0])["sv"]);
      Assert.Equal("Tillgångar", ((CustomDataRows.TCustomDataRow)mm.FindRowManager(AccountRowModelManagerUnit.TAccountRowModelManager.BalanceSheetId).Root[0])["sv"]);
    }

    [Fact]
    public void AccountsInNoRowAreListedAsNotConnected()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var list = new MainAccountListUnit.TMainAccountList(Book(), 1);
      var rm = new AccountRows.TDataRowManager(list, null);
      var sales = new AccountRows.TDataRow(rm); rm.Root.AddChild(sales); rm.AddAccounts("3000-3999", sales);
      var ids = new System.Collections.Generic.List<string>();
      for (int i = 0; i < list.GetNotConnected().Count; i++) ids.Add(((RowAccountUnit.TRowAccount)list.GetNotConnected()[i]).AccountId);
      Assert.Equal(new[] { "1910", "4010" }, ids);
      var more = new AccountRows.TDataRow(rm); rm.Root.AddChild(more); rm.AddAccounts("3010", more); // 3010 now in two rows
      Assert.Equal(1, list.GetMultipleConnected().Count);
    }

    [Fact]
    public void VisualRowManagersAreKeptInStep()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var a = new AccountVisualRows.TVisualRowManager(new AccountRows.TDataRowManager(null, null), null);
      var b = new AccountVisualRows.TVisualRowManager(new AccountRows.TDataRowManager(null, null), null);
      var told = new System.Collections.Generic.List<SyncronizeVisualRowManagersUnit.TSyncronizeVisualRowManagers.TChanges>();
      CustomVisualRows.ISyncronizeVisualRowManagers sync = new SyncronizeVisualRowManagersUnit.TSyncronizeVisualRowManagers((c, rm) => told.Add(c));
      sync.AddRowManager(a); sync.AddRowManager(b);
      a.Decimals = AccountRowManagerTypes.TDecimals.dNone; b.Decimals = AccountRowManagerTypes.TDecimals.dTwo;
      a.ValueScale = AccountRowManagerTypes.TValueScale.vsThousend;
      sync.Syncronize(a);
      Assert.Equal(AccountRowManagerTypes.TDecimals.dNone, b.Decimals);
      Assert.Equal(AccountRowManagerTypes.TValueScale.vsThousend, b.ValueScale);
      sync.Syncronize(a); // nothing differs any more: no event
      Assert.Equal(SyncronizeVisualRowManagersUnit.TSyncronizeVisualRowManagers.TChanges.cDecimals | SyncronizeVisualRowManagersUnit.TSyncronizeVisualRowManagers.TChanges.cValueScale, Assert.Single(told));
    }

    [Fact]
    public void SplittingMovesAnAmountFromOneRowToAnother()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var list = new MainAccountListUnit.TMainAccountList(Book(), 1);
      var rm = new AccountRows.TDataRowManager(list, null);
      var result = new AccountRows.TDataRow(rm) { HasSum = true }; rm.Root.AddChild(result);
      var sales = new AccountRows.TDataRow(rm); result.AddChild(sales); rm.AddAccounts("3000-3999", sales);
      var costs = new AccountRows.TDataRow(rm); result.AddChild(costs); rm.AddAccounts("4000-4999", costs);
      var vrm = new AccountVisualRows.TVisualRowManager(rm, new AccountRowManagerSummation.TIncomeStatementSummation());
      // 20 of the income (a credit, -20) moves to the other row
      SplitRowAttributeUnit.TSplitRowAttribute.Split(SplitRowAttributeUnit.TSplitRowAttribute.fx.ug, sales, costs, new AccountRowManagerTypes.TARMValues(new Currency[] { -20 }));
      vrm.Summation();
      Assert.Equal((Currency)(-100m), vrm.FindVisualRow(sales, true).Values[0]);
      Assert.Equal((Currency)160m, vrm.FindVisualRow(costs, true).Values[0]);
      Assert.Equal((Currency)60m, vrm.FindVisualRow(result, true).SumRow.Values[0]); // the total is unchanged
    }
  }
}
