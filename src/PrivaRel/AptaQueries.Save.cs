// 027: the writers that the APTA query lists' SaveToFile, TAptaQueryManager.WriteFirst and 001's step models call and the
// first commit lacks; they write the layout LoadFromStream/LoadFromXml read (a "queries" node with "file-version" and
// one "query" child per query).
using Borland.Vcl;
using XmlUnit;

namespace AptaTestTypesUnit
{
	public partial class TAptaTestQueries
	{
		public void SaveToStream(TStream Stream, bool TemplateMode = false)
		{
			IXMLDocument Document = GarvoLia.TAptaSelectionQueries.NewQueriesDocument();
			IXMLNode QueriesNode = Document.GetDocumentElement().AddChild("queries", -1);
			TXml.AddIntegerAttr(TXml.MetaTXml.Instance, QueriesNode, "file-version", 1);
			for (int I = 0; I < FList.Count; I++) ((TAptaTestQuery)FList[I]).SaveToXml(QueriesNode, TemplateMode);
			Document.SaveToStream(Stream);
		}
	}
}
namespace GarvoLia
{
	public partial class TAptaSelectionQueries
	{
		internal static IXMLDocument NewQueriesDocument()
		{
			IXMLDocument Document = new TXMLDocument(null);
			Document.SetActive(true);
			Document.SetEncoding("ISO-8859-1");
			Document.SetDocumentElement(Document.CreateElement("apta", ""));
			return Document;
		}

		public void SaveToXml(IXMLNode QueriesParentNode, string NameOfQueriesNode)
		{
			IXMLNode Node = QueriesParentNode.AddChild(NameOfQueriesNode, -1);
			TXml.AddIntegerAttr(TXml.MetaTXml.Instance, Node, "file-version", 1);
			for (int I = 0; I < Count; I++) this[I].SaveToXml(Node);
		}

		public void SaveToStream(TStream Stream)
		{
			IXMLDocument Document = NewQueriesDocument();
			SaveToXml(Document.GetDocumentElement(), "queries");
			Document.SaveToStream(Stream);
		}
	}
}
