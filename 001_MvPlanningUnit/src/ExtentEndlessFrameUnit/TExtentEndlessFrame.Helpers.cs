/*
 * Reads the text of a named child element of an XML node, passed through TXml.FilterCrLf, and
 * yields an empty string when the parent or the child is missing.
 */
using System.Windows.Forms;

namespace ExtentEndlessFrameUnit {
	public partial class TExtentEndlessFrame : Borland.Vcl.TFrame {
		private static string GetFieldAsText(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In] string NodeName) {
			string Result = "";
			if (ParentNode != null) {
				Borland.Vcl.IXMLNode Node = ParentNode.GetChildNodes().FindNode(NodeName, "");
				if (Node != null)
					Result = MvModelUnit.TXml.FilterCrLf(MvModelUnit.TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c, Node.GetText());
			}
			return Result;
		}
	}
}
