// 071: a SIE 4 file written from the accounts manager by TSieWriter and read back by TSieReader (accounts, balances,
// vouchers, the #KSUMMA checksum), a tampered file whose checksum no longer matches, a missing file.
using System;
using System.IO;
using System.Linq;
using AccountsManagerInterfaceUnit;
using AccountsManagerUnit;
using Borland.Delphi;
using SieModelUnit;
using SieReaderMessagesUnit;
using Xunit;

public class SieReaderWriterTests
{
  internal static string WriteSie(string dir)
  {
    IAccountsManager am = new TAccountsManager();
    am.Init(Path.Combine(dir, "am.mdb"), true, 1053);
    am.AddOrModifyFinancialYear(am.NewFinancialYear(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31)));
    IAccount cash = am.NewAccount(); cash.AccountId = "1910"; cash.AccountName = "Kassa"; cash.AccountType = TAccountType.atBalance; am.AddOrModifyAccount(cash);
    IAccount sales = am.NewAccount(); sales.AccountId = "3010"; sales.AccountName = "Sales"; sales.AccountType = TAccountType.atIncome; am.AddOrModifyAccount(sales);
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
    var w = new SieWriterUnit.TSieWriter
    {
      AccountsManager = am, AccountsManagerCountry = SieWriterUnit.TCountry.cNorway, SieType = SieWriterTypesUnit.TSieType.stSieType4E,
      Path = dir, FileName = "out.se", BeginDate = new DateTime(2024, 1, 1), EndDate = new DateTime(2024, 12, 31),
      CompanyName = "Exempel AB", ProgramName = "Tests", ProgramVersion = "1", ShowWaitForm = false, WriteCheckSum = true, ChartOfAccountsType = "BAS2000"
    };
    w.WriteFile();
    return Path.Combine(dir, "out.se");
  }

  internal static (TSieModel, TSieReaderMessages) Read(string file)
  {
    var r = new SieReaderUnit.TSieReader { SieFileName = file, ExpectedSieTypes = SieReaderTypesUnit.TSetOfSieTypes.stSieType4E, ShowWaitForm = false };
    var model = new TSieModel(null);
    r.Read(ref model, out var messages);
    return (model, messages);
  }

  static TSieMessageCode[] Codes(TSieReaderMessages m) => Enumerable.Range(0, m.MessageCount).Select(m.MessageCodeByMessageIndex).ToArray();

  static string NewDir() { var d = Path.Combine(Path.GetTempPath(), "sie" + Guid.NewGuid().ToString("N")); Directory.CreateDirectory(d); return d; }

  [Fact]
  public void WrittenFileReadsBackWithItsChecksum()
  {
    string file = WriteSie(NewDir());
    Assert.Contains("#KSUMMA", File.ReadAllText(file));
    var (model, messages) = Read(file);
    Assert.Contains(TSieMessageCode.smcCheckSumExaminedIsCorrect, Codes(messages));
    Assert.True(messages.IsAllowedToUse());
    Assert.Equal("Exempel AB", model.SieCompany.Name);
    Assert.Equal("Kassa", model.AccountCollection.FindAccountById("1910").AccountName);
    var entries = model.GetLedgerEntriesByYearAlias("0");
    Assert.Equal(2, entries.Count);
    Assert.Equal(100m, Math.Abs((decimal)entries[0].Amount));
  }

  [Fact]
  public void ChangedRecordBreaksTheChecksum()
  {
    string file = WriteSie(NewDir());
    File.WriteAllText(file, File.ReadAllText(file).Replace("Kassa", "Cash"));
    var (_, messages) = Read(file);
    Assert.Contains(TSieMessageCode.smcCheckSumExaminedIsInvalid, Codes(messages));
  }

  [Fact]
  public void MissingFileIsACriticalError()
  {
    var (_, messages) = Read(Path.Combine(NewDir(), "none.se"));
    Assert.Equal(new[] { TSieMessageCode.smcSieFileDoesNotExist }, Codes(messages));
    Assert.False(messages.IsAllowedToUse());
  }

  [Fact]
  public void PeriodBalanceWithAMinusInItsPeriodIsReadWithoutACrash()
  {
    string file = Path.Combine(NewDir(), "psaldo.se");
    File.WriteAllText(file, "#FLAGGA 0\r\n#SIETYP 4\r\n#FNAMN \"Exempel AB\"\r\n#RAR 0 20240101 20241231\r\n#KONTO 1910 \"Kassa\"\r\n" +
      "#KONTO 3010 \"Sales\"\r\n#PSALDO 0 2024-1 1910 {} 100.00\r\n#VER A 1 20240315 \"Sale\"\r\n{\r\n#TRANS 1910 {} 100.00\r\n#TRANS 3010 {} -100.00\r\n}\r\n");
    var (model, _) = Read(file);
    Assert.Equal(2, model.GetLedgerEntriesByYearAlias("0").Count); // the file's voucher is read, not the reading cancelled
  }

  [Fact]
  public void ImportWizardAsksForTheCompanyNameWhenTheFileNamesAnother()
  {
    var model = new TSieModel(null);
    model.AddCompanyName("Exempel AB");
    var options = new SieImportDlgUnit.TSieImportOptions("Own", "Other AB", "", new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), null, model,
      SieImportDlgUnit.TNotDefinedBool.ndbNotSet, SieImportDlgUnit.TNotDefinedBool.ndbNotSet);
    bool asked = false;
    Borland.Vcl.TCustomForm.ShowModalHook = f =>
    {
      var form = (SieImportDlgUnit.TSieImportForm)f;
      asked = form.PageIndexEnabled(form.PageIndex(form.CompanyNameNotSameTabSheet));
      form.SpeedButton2.Click(); // take the file's name
      for (int page = 0; page < 10 && !form.OKButton.Visible; page++) form.NextButton.Click(); // on to the options page
      form.OKButton.Click();
    };
    try { Assert.True(SieImportDlgUnit.TSieImportForm.ExecuteDlg(null, ref options)); }
    finally { Borland.Vcl.TCustomForm.ShowModalHook = null; }
    Assert.True(asked);
    Assert.Equal("Exempel AB", options.NewCompanyName);
  }
}
