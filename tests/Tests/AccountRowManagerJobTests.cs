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
    static IAccountsManager Book()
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
  }
}
