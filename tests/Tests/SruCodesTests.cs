// 063: SRU codes on the balances of a TAccountsManager database whose extended description (the program's shipped one) adds SRUCode1..3 to Balances.
using System;
using System.IO;
using AccountsManagerInterfaceUnit;
using AccountsManagerUnit;
using AMUtilities_sveUnit;
using Xunit;

public class SruCodesTests
{
  [Fact]
  public void SruCodesSumOverBalancesAndOutOfRangeIsSkipped()
  {
    string dir = Path.Combine(Path.GetTempPath(), "sru" + Guid.NewGuid().ToString("N"));
    Directory.CreateDirectory(dir);
    IAccountsManager am = new TAccountsManager();
    am.Init(Path.Combine(dir, "am.mdb"), true, 1053, CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "ExtendedAMDatabaseDescription.xml"); // the program's description adds SRUCode1..3 to Balances
    IFinancialYear fy = am.NewFinancialYear(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));
    am.AddOrModifyFinancialYear(fy);
    IJournal journal = am.NewJournal("A"); am.AddOrModifyJournal(journal);
    IJournalEntry je = am.NewJournalEntry();
    je.JournalUniqueId = journal.UniqueId; je.JournalEntryId = "1"; je.JournalEntryDate = new DateTime(2024, 3, 15);
    am.AddOrModifyJournalEntry(je);
    int sum = 0;
    foreach (var (id, amount, sru) in new[] { ("1910", 100m, new[] { 7251, 40000, 2 }), ("3010", -100m, new[] { 7410, 5, 3 }) })
    {
      IAccount a = am.NewAccount(); a.AccountId = id; a.AccountName = id; a.AccountType = TAccountType.atBalance; am.AddOrModifyAccount(a);
      ILedgerEntry le = am.NewLedgerEntry(je); le.AccountUniqueId = a.UniqueId; le.Amount = (Borland.Delphi.Currency)amount; le.LedgerEntryDate = je.JournalEntryDate;
      am.AddOrModifyLedgerEntry(le);
      TAMUtilities_sve.SetSruCodes(am, a.UniqueId, fy.UniqueId, sru[0], sru[1], sru[2]);
      var b = am.GetFinancialYearBalance(a.UniqueId, fy.UniqueId);
      sum += TAMUtilities_sve.GetSruCode1(b) + TAMUtilities_sve.GetSruCode2(b) + TAMUtilities_sve.GetSruCode3(b);
    }
    Assert.Equal(7251 + 0 + 2 + 7410 + 5 + 3, sum);
  }

  [Fact]
  public void CommentedLedgerEntriesAreFoundInTheirPeriodOnly()
  {
    var (am, fy) = AccountReportsTests.Ledger(); // its Jet SQL counts over a TOP 1 subquery
    Assert.False(TAMUtilities_sve.IsThereLedgerEntryComments(am, fy.GetBeginDate(), fy.GetEndDate()));
    ((AccountsDbUnit.TAccountsDatabase)((AMTaDbQueryUnit.ITaDbQuery)am).GetAccountsDatabase()).ExecuteNonQueryCommand("UPDATE LedgerEntries SET Comment = 'Checked'");
    Assert.True(TAMUtilities_sve.IsThereLedgerEntryComments(am, fy.GetBeginDate(), fy.GetEndDate()));
    Assert.False(TAMUtilities_sve.IsThereLedgerEntryComments(am, new DateTime(2024, 4, 1), fy.GetEndDate()));
  }
}
