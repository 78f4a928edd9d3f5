// 068: import from other bookkeeping systems (RenviMex / FileImportFormUnit).
using System;
using System.IO;
using AccountsManagerInterfaceUnit;
using AccountsManagerUnit;
using FileImportFormUnit;
using RenviMex;
using Xunit;

public class RenviMexTests
{
  [Fact]
  public void FileImportManagerReadsTheClientsFinancialYears()
  {
    string dir = Path.Combine(Path.GetTempPath(), "rmx" + Guid.NewGuid().ToString("N"));
    Directory.CreateDirectory(dir);
    IAccountsManager am = new TAccountsManager();
    am.Init(Path.Combine(dir, "am.mdb"), true, 1053, "");
    Assert.False(new TFileImportManager(am, null).FinancialYearsExists);
    am.AddOrModifyFinancialYear(am.NewFinancialYear(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31)));
    Assert.True(new TFileImportManager(am, null).FinancialYearsExists);
  }

  [Fact]
  public void StripOrgNoKeepsOnlyDigits() => Assert.Equal("5566778899", TCyveviaImportManager.StripOrgNo((MetaTCyveviaImportManager)null, "556677-8899 "));
}
