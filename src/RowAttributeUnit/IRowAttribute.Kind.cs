// RowAttributeUnit: the Kind property of IRowAttribute (read GetKind, write SetKind in the Delphi interface), which
// callers use and TCustomRowAttribute implements; the first commit's interface lacks it.
namespace RowAttributeUnit
{
  partial interface IRowAttribute { AccountRowManagerTypes.TRowAttributeKind Kind { get; set; } }
}
namespace RowAttributeUnit
{
  partial class TUnknownRowAttribute
  {
    /// <summary>An attribute that no registered constructor knows: kept with its node's XML so a save writes it back.</summary>
    public TUnknownRowAttribute(AccountRowManagerXml.IXMLRowAttributeType XMLNode)
      : this(XMLNode.GetXML(), XMLNode.Id, XMLNode.EqualString, XMLNode.AccountId, XMLNode.Description, TRowAttributeList.StringToOptions(XMLNode.Options), XMLNode.Kind) { }
  }
}
