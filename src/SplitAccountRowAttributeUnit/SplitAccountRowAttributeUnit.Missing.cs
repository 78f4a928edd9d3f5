// SplitAccountRowAttributeUnit: the class reference (ge, instance un) that RemoveAttribute takes, and ReadData, the
// reverse of the first commit's WriteData, that the first commit lacks.
namespace SplitAccountRowAttributeUnit
{
  partial class TSplitAccountRowAttribute {
    public class ge : RowAttributeUnit.TCustomRowAttribute.MetaTCustomRowAttribute { public static ge un = new ge(); public ge() { FInstanceTypeHandle = typeof(TSplitAccountRowAttribute).TypeHandle; } }

    /// <summary>Reads the split kind, account id, unique id, row attributes, split values and the split-all indices.</summary>
    public override void ReadData(AccountRowManagerXml.IXMLRowAttributeType XMLNode)
    {
      string kind = System.Convert.ToString(XMLNode.GetAttribute("split-kind"));
      if (kind == "from") FSplitKind = TSplitAccountRowAttributeKind.sarakFromRow;
      else if (kind == "to") FSplitKind = TSplitAccountRowAttributeKind.sarakToRow;
      else throw new System.Exception("TSplitAccountRowAttribute.ReadData: Invalid Kind");
      FAccountId = System.Convert.ToString(XMLNode.GetAttribute("account-id"));
      FUniqueId = System.Convert.ToString(XMLNode.GetAttribute("unique-id"));
      FRowAttributes.Read(XMLNode.RowAttributes);
      Borland.Vcl.IXMLNode node = XMLNode.GetChildNodes().FindNode("split-values");
      if (node != null) FSplitValues.Read(node);
      node = XMLNode.GetChildNodes().FindNode("split-all");
      if (node != null)
      {
        Borland.Vcl.TStringList list = new Borland.Vcl.TStringList();
        list.CommaText = node.GetText();
        for (int i = 0; i < list.Count; i++)
        {
          int index = Borland.Vcl.Units.SysUtils.StrToInt(list[i]);
          if (FSplitAll == null || FSplitAll.Length <= index) System.Array.Resize(ref FSplitAll, index + 1);
          FSplitAll[index] = true;
        }
        list.Free();
      }
    }
  }
}
