// MainAccountListXml: the XML data binding's interface properties, which the first commit's classes implement as get_X/set_X
// methods only (the property halves that the Delphi compiler generated).
namespace MainAccountListXml
{
  partial class TXMLAccountType
  {
    // An account node has no accessors in the first commit: "id" and "errorvalidation" attributes, written as
    // "true"/"false" like the unit's other flags.
    bool IXMLAccountType.ErrorValidation { get => (string)GetAttribute("errorvalidation") == "true"; set => SetAttribute("errorvalidation", value ? "true" : "false"); }
    string IXMLAccountType.Id { get => (string)GetAttribute("id"); set => SetAttribute("id", value); }
  }
  partial class TXMLAccountsType
  {
    IXMLAccountType IXMLAccountsType.this[int Index] => get_Account(Index);
  }
  partial class TXMLMainAccountListType
  {
    IXMLAccountsType IXMLMainAccountListType.Accounts { get => get_Accounts(); }
    string IXMLMainAccountListType.XmlVersion { get => get_XmlVersion(); set => set_XmlVersion(value); }
  }
}
