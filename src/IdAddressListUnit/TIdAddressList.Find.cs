// IdAddressListUnit.TIdAddressList: the lookup by id and the writing of the list that 040's form layouts call
// (LoadFromXml reads what SaveToXml writes: one <address id="..."> element per entry).
using Borland.Vcl;

namespace IdAddressListUnit
{
  public partial class TIdAddressList
  {
    public TIdAddress Find(string Id)
    {
      for (int I = 0; I < Count; I++)
        if (string.Equals(this[I].Id, Id, System.StringComparison.OrdinalIgnoreCase)) return this[I];
      return null;
    }

    public void SaveToXml(IXMLNode ListNode)
    {
      for (int I = 0; I < Count; I++)
      {
        this[I].Address.SaveToXmlNode(ListNode);
        IXMLNode Node = ListNode.GetChildNodes().GetNode(ListNode.GetChildNodes().GetCount() - 1);
        Node.SetAttributeNS("id", "", OleVariantHelper.op_Implicit(this[I].Id));
      }
    }
  }
}
