// 020: the accounts database through TAccountsManager: a new database, a financial year, accounts, a journal with a
// balanced journal entry and its ledger entries, balances read back, the file written to a stream and read back.
using System;
using System.IO;
using System.Linq;
using AccountsManagerInterfaceUnit;
using AccountsManagerUnit;
using Borland.Delphi;
using Borland.Vcl;
using Xunit;

public class AccountsManagerTests
{
  static string NewPath() => Path.Combine(Path.GetTempPath(), "am" + Guid.NewGuid().ToString("N") + ".mdb");

  static (IAccountsManager am, IFinancialYear fy, IAccount cash, IAccount sales) Book(string path)
  {
    IAccountsManager am = new TAccountsManager();
    am.Init(path, true, 1053);
    IFinancialYear fy = am.NewFinancialYear(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));
    am.AddOrModifyFinancialYear(fy);
    IAccount cash = am.NewAccount(); cash.AccountId = "1910"; cash.AccountName = "Kassa"; cash.AccountType = TAccountType.atBalance; am.AddOrModifyAccount(cash);
    IAccount sales = am.NewAccount(); sales.AccountId = "3010"; sales.AccountName = "Försäljning"; sales.AccountType = TAccountType.atIncome; am.AddOrModifyAccount(sales);
    IJournal journal = am.NewJournal("A"); am.AddOrModifyJournal(journal);
    IJournalEntry je = am.NewJournalEntry();
    je.JournalUniqueId = journal.UniqueId; je.JournalEntryId = "1"; je.JournalEntryText = "Sale"; je.JournalEntryDate = new DateTime(2024, 3, 15);
    am.AddOrModifyJournalEntry(je);
    foreach (var (acc, amount) in new[] { (cash, 100m), (sales, -100m) })
    {
      ILedgerEntry le = am.NewLedgerEntry(je);
      le.AccountUniqueId = acc.UniqueId; le.Amount = (Currency)amount; le.LedgerEntryDate = je.JournalEntryDate;
      am.AddOrModifyLedgerEntry(le);
    }
    return (am, fy, cash, sales);
  }

  [Fact]
  public void BalancedEntryGivesBalancesAndSurvivesTheStream()
  {
    string path = NewPath();
    var (am, fy, cash, sales) = Book(path);
    Assert.Equal((Currency)100m, am.GetFinancialYearBalance(cash.UniqueId, fy.UniqueId).Closing);
    Assert.Equal((Currency)(-100m), am.GetFinancialYearBalance(sales.UniqueId, fy.UniqueId).Closing);
    var stream = new TMemoryStream();
    am.WriteToStream(stream);
    stream.Position = 0;
    IAccountsManager copy = new TAccountsManager();
    copy.Init(NewPath(), true, 1053);
    copy.ReadFromStream(stream);
    Assert.Equal((Currency)100m, copy.GetFinancialYearBalance(copy.GetUniqueIdByAccountId("1910"), fy.UniqueId).Closing);
  }

  [Fact]
  public void RepairCopiesTheDataIntoAFreshDatabase()
  {
    var (am, fy, cash, _) = Book(NewPath());
    Assert.Equal(AMConstantsUnit.TRepairDbStages.rsSuccess, am.RepairAMDatabase().DbRepairResult);
    Assert.Equal((Currency)100m, am.GetFinancialYearBalance(cash.UniqueId, fy.UniqueId).Closing);
  }

  [Fact]
  public void AJournalListsOnlyItsOwnEntries()
  {
    var (am, _, _, _) = Book(NewPath());
    IJournal rent = am.NewJournal("B"); am.AddOrModifyJournal(rent);
    IJournalEntry je = am.NewJournalEntry();
    je.JournalUniqueId = rent.UniqueId; je.JournalEntryId = "1"; je.JournalEntryText = "Rent"; je.JournalEntryDate = new DateTime(2024, 4, 1);
    am.AddOrModifyJournalEntry(je);
    Assert.Equal(1, rent.GetJournalEntryList(false).Count);
  }

  [Fact]
  public void AnObjectRefusedForItsBlankNameIsStoredWhenSavedAgainWithAName()
  {
    var (am, _, _, _) = Book(NewPath());
    IAccountingObjectType type = am.NewAccountingObjectType(); type.ObjectTypeId = "1"; type.ObjectTypeName = "Kostnadsställe"; am.AddOrModifyAccountingObjectType(type);
    IAccountingObject obj = am.NewAccountingObject(); obj.AccountingObjectTypeUniqueId = type.UniqueId; obj.ObjectId = "10";
    Assert.ThrowsAny<Exception>(() => am.AddOrModifyAccountingObject(obj));
    obj.ObjectName = "Butik";
    am.AddOrModifyAccountingObject(obj);
    Assert.Equal("Butik", am.GetAccountingObject("10", "1").ObjectName);
  }

  [Fact]
  public void ACachedListAskedForPeriodsAndAYearGetsThePeriodBalances()
  {
    var (am, fy, _, _) = Book(NewPath());
    IPeriodQuery pq = am.NewPeriodQuery(); pq.FinancialYearUniqueId = fy.UniqueId;
    IPeriodList periods = am.GetPeriodList(pq);
    IAccountQuery q = am.NewAccountQuery(); q.AccountId = "1910"; q.PeriodList = periods; q.FinancialYearUniqueId = fy.UniqueId;
    am.OpenCache(am.GetFinancialYearList(am.NewFinancialYearQuery()));
    Assert.NotNull(am.GetAccountList(q)[0].GetPeriodBalance(periods[0].UniqueId));
  }

  [Fact]
  public void AnAccountListAskedForPeriodsGetsEachPeriodsBalance()
  {
    var (am, fy, _, _) = Book(NewPath());
    IPeriodQuery pq = am.NewPeriodQuery(); pq.FinancialYearUniqueId = fy.UniqueId; pq.SortOrder = TPeriodSortOrder.psoBeginDate;
    IPeriodList periods = am.GetPeriodList(pq);
    IAccountQuery q = am.NewAccountQuery(); q.AccountId = "1910"; q.PeriodList = periods;
    IAccount cash = am.GetAccountList(q)[0];
    Assert.Equal(new[] { 0m, 100m, 100m }, new[] { 1, 2, 3 }.Select(i => (decimal)cash.GetPeriodBalance(periods[i].UniqueId).Closing));
  }

  [Fact]
  public void APeriodSpanSelectsThePeriodsFromTheFirstToTheLast()
  {
    var (am, fy, _, _) = Book(NewPath());
    IPeriodQuery pq = am.NewPeriodQuery(); pq.FinancialYearUniqueId = fy.UniqueId; pq.SortOrder = TPeriodSortOrder.psoBeginDate;
    IPeriodList p = am.GetPeriodList(pq);
    var db = (AccountsDbUnit.TAccountsDatabase)((AMTaDbQueryUnit.ITaDbQuery)am).GetAccountsDatabase();
    Assert.Equal($"UniqueId IN ({p[0].UniqueId}, {p[1].UniqueId}, {p[2].UniqueId})", AMPeriodUnit.TPeriodList.GetSqlSelection(db, p[0].UniqueId, p[2].UniqueId, "UniqueId"));
  }

  [Fact]
  public void AWriteFailingWhenTheCacheClosesKeepsNoneOfTheCachedChanges()
  {
    var (am, _, _, _) = Book(NewPath());
    am.OpenCache(am.GetFinancialYearList(am.NewFinancialYearQuery()));
    foreach (string id in new[] { "2010", "1910" })
    {
      IAccount a = am.NewAccount(); a.AccountId = id; a.AccountName = "Ny"; a.AccountType = TAccountType.atBalance; am.AddOrModifyAccount(a);
    }
    Assert.ThrowsAny<Exception>(() => am.CloseCache());
    Assert.False(am.AccountExists("2010"));
  }
}
