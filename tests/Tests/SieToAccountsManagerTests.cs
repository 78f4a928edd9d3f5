// 024: a SIE file read into a model (071) and transferred into a new accounts manager by TSieToAccountsManager.Transfer:
// accounts, the voucher with its rows and the closing balances arrive.
using System;
using System.IO;
using AccountsManagerInterfaceUnit;
using AccountsManagerUnit;
using Borland.Delphi;
using Xunit;

public class SieToAccountsManagerTests
{
  [Fact]
  public void TransferBringsAccountsVouchersAndBalances()
  {
    string dir = Path.Combine(Path.GetTempPath(), "stam" + Guid.NewGuid().ToString("N"));
    Directory.CreateDirectory(dir);
    var (model, messages) = SieReaderWriterTests.Read(SieReaderWriterTests.WriteSie(dir));
    Assert.True(messages.IsAllowedToUse());
    IAccountsManager am = new TAccountsManager();
    am.Init(Path.Combine(dir, "target.mdb"), true, 1053, CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "ExtendedAMDatabaseDescription.xml"); // the program's description: the Swedish voucher and row fields the transfer sets
    am.AddOrModifyFinancialYear(am.NewFinancialYear(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31))); // the years come first (the caller adds them)
    SieToAccountsManagerUnit.TSieToAccountsManager.Transfer(model, am, SieToAccountsManagerUnit.TCountry.cSweden, false, true, null);
    int cash = am.GetUniqueIdByAccountId("1910");
    Assert.Equal("Kassa", am.GetAccount("1910").AccountName);
    Assert.True(am.AnyJournalEntriesExist());
    Assert.Equal((Currency)100m, am.GetFinancialYearBalance(cash, am.LastFinancialYearUniqueId()).Closing);
    SieToAccountsManagerUnit.TSieToAccountsManager.Transfer(model, am, SieToAccountsManagerUnit.TCountry.cSweden, false, true, null); // again: the model's balances are still found
    Assert.Equal((Currency)100m, am.GetFinancialYearBalance(cash, am.LastFinancialYearUniqueId()).Closing);
  }
}
