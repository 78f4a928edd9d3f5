/*
 * Header group that writes its content into the styles document during precompile, attaching it to
 * the most recently added page style. Minimum height and bottom margin are kept as centimetre
 * strings on a properties element under a header-style child of ContentElement, and
 * PropertiesElement creates those two elements when they are missing. The getters parse those
 * strings, the setters format them, and PreCompile passes the values on to the page style
 * multiplied by ten.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using DocumentGeneratorTypes;
using NjXMLStyleManagerUnit;
using DGDStreamUnit;

namespace TreeNodeHeaderGroupDataUnit
{
	/// <summary>Represents a Tree  Node Data Unit</summary>
	[TUnitName("TreeNodeHeaderGroupDataUnit")]
	public partial class TTreeNodeHeaderGroupData : TreeNodeDataUnit.TTreeNodeData
	{
		public TTreeNodeHeaderGroupData([In] IXMLNode aNodeElement) : base(TreeNodeDataUnit.TNodeKind.nkGroup, aNodeElement, "dordarex:groupdata")
		{
			// no statements
			
		}
		
		public override void PreCompile(TPreCompileData PreCompileData)
		{
			// Nodes excluded for the stream's document kinds add nothing.
			if (!PreCompileData.DGDStream.IsDocumentKindsExcluded(ExcludedDocumentKind))
			{
				// Uses the last entry, so a page style must already be in the list, such as the
				// one the enclosing header/footer group's PreCompile adds.
				TPreCompilePageStyle PreCompilePageStyle = (TPreCompilePageStyle) PreCompileData.PageStyles[PreCompileData.PageStyles.Count - 1];
				// When the page style does not use a header, no header element is made and the
				// children are not precompiled.
				if (PreCompilePageStyle.PageStyle.UsingHeader)
				{
					PreCompilePageStyle.HeaderElement = PreCompileData.StylesDomDocument.CreateElement("style:header", "");
					// The centimetre value is multiplied by ten; for example, 1.5 becomes 15.
					PreCompilePageStyle.PageStyle.HeaderMinHeight = MinHeaderHeightAsCM * 10;
					PreCompilePageStyle.PageStyle.HeaderMarginBottom = BottomMarginAsCM * 10;
					// Switches output to the styles document so the children write into the new
					// header element. The enclosing header/footer group restores the content
					// settings afterwards.
					PreCompileData.CurrentDomDocument = PreCompileData.StylesDomDocument;
					PreCompileData.CurrentStyleManager = PreCompileData.StylesStyleManager;
					PreCompileData.CurrentParentElement = PreCompilePageStyle.HeaderElement;
					base.PreCompile(PreCompileData);
				}
			}
		}
		
		public override bool CanDeleteNode()
		{
			return false;
		}
		
		public override bool CanCopyNode()
		{
			return false;
		}
		
		public override bool CanRenameNode()
		{
			return true;
		}
		
		public override void DragDrop(TreeNodeDataUnit.TTreeNodeData DraggedNode)
		{
			MoveAsFirstChild(DraggedNode);
		}

		/** <para>Property MinHeaderHeightAsCM</para> */
		[System.ComponentModel.Browsable(false)]
		public double MinHeaderHeightAsCM
		{
			get
			{
				return GetMinHeaderHeightAsCM();
			}
			set
			{
				SetMinHeaderHeightAsCM(value);
			}
		}

		/** <para>Property BottomMarginAsCM</para> */
		[System.ComponentModel.Browsable(false)]
		public double BottomMarginAsCM
		{
			get
			{
				return GetBottomMarginAsCM();
			}
			set
			{
				SetBottomMarginAsCM(value);
			}
		}
		
		// /** <para>Method <c>GetBottomMarginAsCM</c></para> */
		internal double
		GetBottomMarginAsCM()
		{
			double result;
			result = NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit.StrInCmToFloat(
				PropertiesElement().GetAttributeNodes().GetNode(OleVariantHelper.op_Implicit("fo:margin-bottom")).GetText());
			return result;
		}
		
		// /** <para>Method <c>GetMinHeaderHeightAsCM</c></para> */
		internal double
		GetMinHeaderHeightAsCM()
		{
			return NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit.StrInCmToFloat(
				PropertiesElement().GetAttributeNodes().GetNode(OleVariantHelper.op_Implicit("fo:min-height")).GetText());
		}
		
		// /** <para>Method <c>SetBottomMarginAsCM</c></para> */
		internal void
		SetBottomMarginAsCM([In] double Value)
		{
			string SetValueStr;
			// Fixed format with two decimals followed by "cm"; for example, 1.5 is stored as 1.50
			// plus "cm".
			SetValueStr = Borland.Delphi.Units.System.FloatToStrF(Value, Borland.Delphi.Units.System.TFloatFormat.ffFixed, 15, 2);
			PropertiesElement().SetAttribute("fo:margin-bottom", OleVariantHelper.op_Implicit(SetValueStr + 'c' + 'm'));
		}
		
		// /** <para>Method <c>SetMinHeaderHeightAsCM</c></para> */
		internal void
		SetMinHeaderHeightAsCM([In] double Value)
		{
			string SetValueStr;
			SetValueStr = Borland.Delphi.Units.System.FloatToStrF(Value, Borland.Delphi.Units.System.TFloatFormat.ffFixed, 15, 2);
			PropertiesElement().SetAttribute("fo:min-height", OleVariantHelper.op_Implicit(SetValueStr + 'c' + 'm'));
		}
		
		// /** <para>Method <c>PropertiesElement</c></para> */
		internal IXMLNode
		PropertiesElement()
		{
			IXMLNode result;
			IXMLNode HeaderStyleElement;
			// Missing elements are created here, so even the getters can add header-style and
			// properties elements to the XML.
			HeaderStyleElement = GetChildElement(ContentElement, "style:header-style");
			if (HeaderStyleElement == null)
				HeaderStyleElement = ContentElement.AddChild("style:header-style", "", false, -1);
			result = GetChildElement(HeaderStyleElement, "style:properties");
			if (result == null)
				result = HeaderStyleElement.AddChild("style:properties", "", false, -1);
			return result;
		}
	} // end class TTreeNodeHeaderGroupData
} // end of namespace TreeNodeHeaderGroupDataUnit
