// 051's table-of-contents node (TreeNodeTOCDataUnit): the two lookups its level getters and setters call and the
// first commit lacks: the source node's entry template, and the index-source-style inside the index-source-styles
// element, of one outline level (the pairs AddContentEntryTemplate adds, keyed by text:outline-level); null if none.
namespace TreeNodeTOCDataUnit
{
  public partial class TTreeNodeTOCData
  {
    Borland.Vcl.IXMLNode FindLevelChild(string aTagName, int Level)
    {
      if (FSourceNode == null) return null;
      var Nodes = FSourceNode.GetChildNodes();
      for (int i = 0; i < Nodes.GetCount(); i++)
      {
        var Node = Nodes.GetNode(i);
        if (Node.GetNodeName() == aTagName && System.Convert.ToString(Node.GetAttribute("text:outline-level")) == Level.ToString()) return Node;
      }
      return null;
    }
    internal Borland.Vcl.IXMLNode GetTableOfContentEntryTemplateXmlNode(int Level) => FindLevelChild("text:table-of-content-entry-template", Level);
    internal Borland.Vcl.IXMLNode GetIndexSourceStyleXmlNode(int Level) => FindLevelChild("text:index-source-styles", Level)?.GetChildNodes().FindNode("text:index-source-style");
  }
}
