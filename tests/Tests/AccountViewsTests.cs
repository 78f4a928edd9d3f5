// 029: the account views: the account group grid, the ledger lines of one account and the viewer container that stacks them.
using System.Linq;
using Borland.Vcl;
using Xunit;

public class AccountViewsTests
{
  static System.Collections.Generic.IEnumerable<System.ComponentModel.Component> Owned(TComponent c) => Enumerable.Range(0, c.ComponentCount).Select(c.get_Components);

  [Fact]
  public void AccountGroupTakesOnlyTheYearsAccountsWithLedgers()
  {
    var (am, fy) = AccountReportsTests.Ledger();
    var frame = new AccountGroupFrameUnit.TAccountGroupFrame(new TForm(null));
    frame.AccountsManager = am;
    frame.FinancialYearUniqueId = fy.UniqueId;
    frame.InUse = true;
    frame.AddAccounts(false, true);
    // 1930 has no balance: left out; one grid row per account below the caption row
    Assert.Equal(new[] { "1910", "3010" }, Enumerable.Range(0, frame.AccountCount).Select(i => frame[i].AccountId).OrderBy(x => x).ToArray());
    Assert.Equal(3, frame.AccountGroupStringGrid.RowCount);
  }

  [Fact]
  public void ViewerContainerShowsTheChosenAccountsLedgerLines()
  {
    var (am, fy) = AccountReportsTests.Ledger();
    var c = new AccountViewerContainerUnit.TAccountViewerContainer(new TForm(null));
    c.AccountsManager = am;
    c.FinancialYearUniqueId = fy.UniqueId;
    c.UseAccountGroup = true;
    c.AddAccountIdList("1910,3010");
    Assert.Equal(2, c.AccountCount);
    c.AccountUniqueId = am.GetUniqueIdByAccountId("3010");
    var viewer = Owned(c).OfType<AccountLedgerEntryViewerUnit.TAccountLedgerEntryViewer>().Single();
    var frame = Owned(viewer).OfType<AccountLedgerEntryFrameUnit.TAccountLedgerEntryFrame>().Single();
    // the entry's line: voucher "A 1", its text, no debit, 100 credit
    var item = frame.ListView.Items[0];
    Assert.Equal(1, frame.ListView.Items.Count);
    Assert.Equal("A 1", item.Caption);
    Assert.Equal("Sale", item.SubItems.get_Strings(1));
    Assert.Equal("", item.SubItems.get_Strings(2));
    Assert.Equal(CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber(100, false, 2, 2, true), frame.SumCreditValueLabel.Caption);
  }
}

public class AccountsManagerPaletteTests
{
  [Fact]
  public void RegisterPutsTheViewersAndComboBoxesOnThePalette()
  {
    AccountsManagerUIRegisterComponentsUnit.Units.AccountsManagerUIRegisterComponentsUnit.Register();
    // the palette's classes can then be found by name, as a form's stream names them
    Assert.Equal(typeof(AccountViewerContainerUnit.TAccountViewerContainer), Borland.Vcl.Units.Classes.FindClass("TAccountViewerContainer").InstanceType);
    Assert.Equal(typeof(AccountTypeComboBoxUnit.TAccountTypeComboBox), Borland.Vcl.Units.Classes.FindClass("TAccountTypeComboBox").InstanceType);
  }
}
