// 051's template tree node (TreeNodeDataUnit): the two readers the first commit's TTreeNodeData calls and lacks,
// the inverses of its SetSectionData and SetExpanded: the "sec" child's attributes, stored compressed, and the
// node's dordarex:expanded flag.
namespace TreeNodeDataUnit
{
  public partial class TTreeNodeData
  {
    internal void GetRawSectionData(out bool AnythingInFields, out string Condition, out string LoopAddress)
    {
      Borland.Vcl.IXMLNode Sec = GetChildElement(NodeElement, "sec");
      AnythingInFields = Sec != null && System.Convert.ToString(Sec.GetAttribute("anything-in-fields")) == "on";
      Condition = Sec == null ? "" : System.Convert.ToString(Sec.GetAttribute("condition"));
      LoopAddress = Sec == null ? "" : System.Convert.ToString(Sec.GetAttribute("loop-addr-ref"));
    }
    internal bool GetExpanded() => System.Convert.ToString(FNodeElement.GetAttributeNS("expanded", "http://www.dordarex.se")) == "1";
  }
}
