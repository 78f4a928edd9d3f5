// TXbrlSchema's reading of its target namespace (GetTargetNamespace), which Load calls and the first commit lacks.
using Borland.Vcl;
using XbrlUtilsUnit;

namespace XbrlSchemaUnit
{
	partial class TXbrlSchema
	{
		/// <summary>The prefix the schema root declares for its targetNamespace (URI in TargetURI); empty when none is declared.</summary>
		internal string GetTargetNamespace(IXMLDocument Doc, out string TargetURI)
		{
			IXMLNode root = Doc.GetDocumentElement();
			TargetURI = TXbrlUtils.GetAttributeStr(root, "targetNamespace");
			IXMLNode decl = TargetURI == "" ? null : root.FindNamespaceDecl(TargetURI);
			string name = decl == null ? "" : decl.GetNodeName();
			return name.StartsWith("xmlns:") ? name.Substring(6) : "";
		}
	}
}
