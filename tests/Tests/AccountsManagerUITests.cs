// 029: the accounts manager screens; the journal's first journal entry id takes digits only.
using System.Linq;
using Borland.Delphi;
using Borland.Vcl;
using AccountListReportAddressUnit;
using FirstJournalEntryIdFormUnit;
using Xunit;

public class AccountsManagerUITests
{
  [Fact]
  public void FirstJournalEntryIdKeepsDigitsAndControlKeys()
  {
    using (var form = new TFirstJournalEntryIdForm(null))
    {
      char digit = '7', letter = 'A', backspace = '\b';
      form.JournalEntryIdEditKeyPress(null, ref digit);
      form.JournalEntryIdEditKeyPress(null, ref letter);
      form.JournalEntryIdEditKeyPress(null, ref backspace);
      Assert.Equal(('7', '\0', '\b'), (digit, letter, backspace));
    }
  }

  /// <summary>The dialog opened without the journal field (TSelectJournalEntryForm's renumbering): its label names the journal.</summary>
  [Fact]
  public void FirstJournalEntryIdLabelNamesTheJournalWhenItsFieldIsHidden()
  {
    using (var form = new TFirstJournalEntryIdForm(null))
    {
      form.GiveJournalEntryIdLabel.Caption = "Första verifikationsnummer i serie %s:";
      typeof(TFirstJournalEntryIdForm).GetMethod("Init", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { "B", false });
      Assert.Equal("Första verifikationsnummer i serie B:", form.GiveJournalEntryIdLabel.Caption);
    }
  }

  [Fact]
  public void AccountListAddressKeepsItsKindThroughXmlAndTheFrame()
  {
    AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits(); // the address factory registers in its unit initialiser
    var a = new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerEntryRowBalance);
    IXMLDocument doc = new TXMLDocument(null);
    doc.SetActive(true);
    doc.SetDocumentElement(doc.CreateElement("r", ""));
    a.SaveToXmlNode(doc.GetDocumentElement());
    var b = (TAccountListReportAddress)NorvaTor.TCyveviaAddressManager.GetInstance().GetFactory(a).GetAddress(doc.GetDocumentElement());
    Assert.Equal(TAccountListReportAddress.TKind.kLedgerEntryRowBalance, b.Kind);
    Assert.Equal(0, a.Compare(b));
    // the report generator's address editor: the frame shows the kind and gives a new address of that kind
    AddressFrameInterfaceUnit.IAddressFrame frame = new AccountListReportAddressFrameUnit.TAccountListReportAddressFrame(null);
    frame.Init(b, false);
    Assert.Equal(b.Kind, ((TAccountListReportAddress)frame.Address).Kind);
  }

  [Fact]
  public void JournalEntriesAddressKeepsItsKindThroughXml()
  {
    AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits(); // the address factory registers in its unit initialiser
    var a = new JournalEntriesAddressUnit.TJournalEntriesAddress(JournalEntriesAddressUnit.TJournalEntriesAddress.TKind.kLedgerEntryAccountingObjectId, 2);
    IXMLDocument doc = new TXMLDocument(null);
    doc.SetActive(true);
    doc.SetDocumentElement(doc.CreateElement("r", ""));
    a.SaveToXmlNode(doc.GetDocumentElement());
    var b = (JournalEntriesAddressUnit.TJournalEntriesAddress)NorvaTor.TCyveviaAddressManager.GetInstance().GetFactory(a).GetAddress(doc.GetDocumentElement());
    Assert.Equal((a.Kind, 2), (b.Kind, b.AccountingObjectTypeVisibleColIndex));
  }
}

public class AccountsListTests
{
  [Fact]
  public void AccountsListShowsTheYearsAccountsAndHidesZeroOnes()
  {
    AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
    AccountsManagerInterfaceUnit.IAccountsManager am = new AccountsManagerUnit.TAccountsManager();
    am.Init(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "al" + System.Guid.NewGuid().ToString("N") + ".mdb"), true, 1053);
    var fy = am.NewFinancialYear(new System.DateTime(2024, 1, 1), new System.DateTime(2024, 12, 31)); am.AddOrModifyFinancialYear(fy);
    foreach (var id in new[] { "1910", "3010", "1930" })
    { var a = am.NewAccount(); a.AccountId = id; a.AccountName = id; a.AccountType = id == "3010" ? AccountsManagerInterfaceUnit.TAccountType.atIncome : AccountsManagerInterfaceUnit.TAccountType.atBalance; am.AddOrModifyAccount(a); }
    var j = am.NewJournal("A"); am.AddOrModifyJournal(j);
    var je = am.NewJournalEntry(); je.JournalUniqueId = j.UniqueId; je.JournalEntryId = "1"; je.JournalEntryDate = new System.DateTime(2024, 3, 15); am.AddOrModifyJournalEntry(je);
    foreach (var (id, amount) in new[] { ("1910", 100m), ("3010", -100m) })
    { var le = am.NewLedgerEntry(je); le.AccountUniqueId = am.GetUniqueIdByAccountId(id); le.Amount = (Currency)amount; le.LedgerEntryDate = je.JournalEntryDate; am.AddOrModifyLedgerEntry(le); }
    var list = new AccountsManagerUIComponents.TAccountsListComponent(new TForm(null));
    list.AccountsManager = am;
    list.FinancialYearUniqueId = fy.UniqueId;
    var items = list.AccountsListFrame.AccountsListListView.Items;
    // 1930 has no balance and no entries: hidden while HideZeroAccounts (the default) is on
    Assert.Equal(new[] { "1910", "3010" }, System.Linq.Enumerable.Range(0, items.Count).Select(i => ((AccountsListFrameUnit.TAccountsListFrame.TListObj)items[i].Data).Account.AccountId).ToArray());
  }
}
