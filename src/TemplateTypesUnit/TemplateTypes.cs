// TemplateTypesUnit (001): the Load constructors that the class references and TTemplateDataList.LoadFile call: a "data"
// element (children name, address, cnv-to-type, format, sort-on-column, sort-order and its column elements) and a
// "column" element (address, cnv-to-type, format); a missing child gives "" as the other constructors do.
using Borland.Vcl;

namespace TemplateTypesUnit
{
  partial class TTemplateColumn
  {
    public TTemplateColumn(IXMLNode ParentElement, afd Marker) : this(ChildTextValue(null, ParentElement, "address"))
    {
      FCnvToType = ChildTextValue(null, ParentElement, "cnv-to-type");
      FFormat = ChildTextValue(null, ParentElement, "format");
    }
  }

  partial class TTemplateData
  {
    public TTemplateData(IXMLNode ParentElement, afc Marker)
      : this(TTemplateColumn.ChildTextValue(null, ParentElement, "name"), TTemplateColumn.ChildTextValue(null, ParentElement, "address"))
    {
      FCnvToType = TTemplateColumn.ChildTextValue(null, ParentElement, "cnv-to-type");
      FFormat = TTemplateColumn.ChildTextValue(null, ParentElement, "format");
      FSortOnColumn = TTemplateColumn.ChildTextValue(null, ParentElement, "sort-on-column");
      FSortOrder = TTemplateColumn.ChildTextValue(null, ParentElement, "sort-order");
      for (IXMLNode Node = ParentElement.GetChildNodes().First(); Node != null; Node = Node.NextSibling())
        if (Node.GetNodeType() == TNodeType.ntElement && Node.GetLocalName() == "column") Add(new TTemplateColumn(Node, TTemplateColumn.afd.None));
    }
  }
}
