// 029: the printed reports of the accounts manager, through the report generator's data items and a tab-separated export.
using System.IO;
using System.Linq;
using Borland.Delphi;
using AccountsManagerInterfaceUnit;
using Xunit;

public class AccountReportsTests
{
  // A year's ledger: journal A, entry 1 on 2024-03-15 moves 100 from 3010 to 1910; 1930 has nothing.
  internal static (IAccountsManager am, IFinancialYear fy) Ledger()
  {
    AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
    IAccountsManager am = new AccountsManagerUnit.TAccountsManager();
    // with the extended fields the program's database description adds (the ledger line's comment, the entry's VAT flag)
    am.Init(Path.Combine(Path.GetTempPath(), "ar" + System.Guid.NewGuid().ToString("N") + ".mdb"), true, 1053, CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "ExtendedAMDatabaseDescription.xml");
    var fy = am.NewFinancialYear(new System.DateTime(2024, 1, 1), new System.DateTime(2024, 12, 31)); am.AddOrModifyFinancialYear(fy);
    foreach (var id in new[] { "1910", "3010", "1930" })
    { var a = am.NewAccount(); a.AccountId = id; a.AccountName = "Name" + id; a.AccountType = id == "3010" ? TAccountType.atIncome : TAccountType.atBalance; am.AddOrModifyAccount(a); }
    var j = am.NewJournal("A"); am.AddOrModifyJournal(j);
    var je = am.NewJournalEntry(); je.JournalUniqueId = j.UniqueId; je.JournalEntryId = "1"; je.JournalEntryDate = new System.DateTime(2024, 3, 15); je.JournalEntryText = "Sale"; am.AddOrModifyJournalEntry(je);
    foreach (var (id, amount) in new[] { ("1910", 100m), ("3010", -100m) })
    { var le = am.NewLedgerEntry(je); le.AccountUniqueId = am.GetUniqueIdByAccountId(id); le.Amount = (Currency)amount; le.LedgerEntryDate = je.JournalEntryDate; am.AddOrModifyLedgerEntry(le); }
    return (am, fy);
  }

  static string[] Lines(AlreVia.TCyveviaReport r)
  {
    r.InitReport();
    var f = Path.Combine(Path.GetTempPath(), "ar" + System.Guid.NewGuid().ToString("N") + ".txt");
    ExportToFile_TabSeparated_Unit.TExportTabSeparatedFile.SendAllPagesToTabSeparatedFile(r, f);
    return File.ReadAllLines(f);
  }

  [Fact]
  public void JournalEntriesListPrintsEachEntryWithItsLedgerRows()
  {
    var (am, fy) = Ledger();
    var settings = new JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TSettings(am) { UseJournalEntryOriginIds = false };
    var dp = new DataProviderUnit.TDataProvider();
    dp.Add("", new JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem(am, settings));
    var lines = Lines(new JournalEntriesReportUnit.TLedgerEntryReport(dp, settings));
    Assert.Contains("A 1", lines);
    Assert.Contains(lines, l => l.StartsWith("2024-03-15") && l.Contains("Sale"));
    Assert.Contains(lines, l => l.Contains("1910") && l.Contains("100"));
  }

  [Fact]
  public void VoucherPrintsTheEntrysAccountsDebitCreditAndSums()
  {
    var (am, fy) = Ledger();
    var settings = new JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem.TSettings(am) { UseJournalEntryOriginIds = false };
    var dp = new DataProviderUnit.TDataProvider();
    dp.Add("", new JournalEntriesDataProviderItemUnit.TJournalEntriesDataProviderItem(am, settings));
    var lines = Lines(new JournalVoucherReportUnit.TJournalVoucherReport(dp, settings));
    Assert.Contains(lines, l => l.StartsWith("Datum: 2024-03-15") && l.Contains("A 1"));
    Assert.Contains(lines, l => l.StartsWith("Summa"));
  }

  [Fact]
  public void GeneralLedgerPrintsEachAccountWithItsEntriesAndSums()
  {
    var (am, fy) = Ledger();
    var settings = new AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem.TSettings { FinancialYearUniqueId = fy.UniqueId };
    var dp = new DataProviderUnit.TDataProvider();
    dp.Add("", new AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem(am, settings));
    var lines = Lines(new GeneralLedgerReportUnit.TGeneralLedgerReport(dp, settings));
    // 1910's row: date, text, debit, credit, running balance (decimal comma); then its sums; 1930 (no entries) prints nothing
    Assert.Contains("1910\t2024-03-15\tSale\t100,00\t0,00\t100,00", lines);
    Assert.Contains("Summa\t\t\t100,00\t0,00", lines);
    Assert.DoesNotContain(lines, l => l.StartsWith("1930"));
  }

  [Fact]
  public void AccountStatementPrintsEachAccountOnItsOwnPage()
  {
    var (am, fy) = Ledger();
    var settings = new AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem.TSettings { FinancialYearUniqueId = fy.UniqueId };
    var dp = new DataProviderUnit.TDataProvider();
    dp.Add("", new AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem(am, settings));
    var lines = Lines(new AccountStatementReportUnit.TAccountStatementReport(dp, settings));
    Assert.Contains("1910\tName1910", lines);
    Assert.Contains("3010\tName3010", lines);
    Assert.Contains(lines, l => l.StartsWith("A 1\t2024-03-15"));
  }
}
