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
        "#Rowtype Row", "#Rowkind KS", "#GUID {B}", "#Rowtext Kostnader", "#ThisYearValue 300" });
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
  }
}
