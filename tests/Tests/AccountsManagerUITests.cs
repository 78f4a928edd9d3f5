// 029: the accounts manager screens; the journal's first journal entry id takes digits only.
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

  [Fact]
  public void AccountListAddressKeepsItsKindThroughXmlAndTheFrame()
  {
    AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits(); // the address factory registers in its unit initialiser
    var a = new TAccountListReportAddress(TAccountListReportAddress.TKind.kLedgerEntryRowBalance);
    IXMLDocument doc = new TXMLDocument((System.ComponentModel.Component)null);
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
}
