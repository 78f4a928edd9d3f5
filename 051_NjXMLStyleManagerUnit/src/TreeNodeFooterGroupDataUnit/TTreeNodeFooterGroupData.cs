/*
 * Exposes a footer group node's minimum footer height and top margin as centimetre numbers stored
 * as text attributes on a style:properties element under style:footer-style in the node's content,
 * creating both elements the first time either value is read or written. During precompilation it
 * attaches a new style:footer element to the most recent page style when that style uses a footer,
 * copies both values into the page style scaled to millimetres, and points the current document,
 * style manager and parent element at the styles document so the inherited compilation writes the
 * children into the footer. The node cannot be deleted or copied, can be renamed, and takes
 * dropped nodes as its first child.
 */
using Borland.Delphi;
using Borland.Vcl;
using DGDStreamUnit;
using NjXMLStyleManagerUnit;
using Object = System.Object;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using TreeNodeDataUnit;

namespace TreeNodeFooterGroupDataUnit
{
	[TUnitNameAttribute("TreeNodeFooterGroupDataUnit")]
	public partial class TTreeNodeFooterGroupData : TreeNodeDataUnit.TTreeNodeData
	{
		internal double GetMinFooterHeightAsCM()
		{
			double Result = default(double);
			// Parses the fo:min-height attribute text with StrInCmToFloat; PropertiesElement runs
			// first, so even a read adds the footer style elements if they are missing.
			Result = NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit.StrInCmToFloat(PropertiesElement().GetAttributeNodes().GetNode(OleVariantHelper.op_Implicit("fo:min-height")).GetText());
			return Result;
		}

		internal double GetTopMarginAsCM()
		{
			return NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit.StrInCmToFloat(PropertiesElement().GetAttributeNodes().GetNode(OleVariantHelper.op_Implicit("fo:margin-top")).GetText());
		}

		internal void SetMinFooterHeightAsCM([In] double Value)
		{
			string SV = default(string);
			// Formats with two decimals in invariant culture and pads left to 15 characters before
			// adding the unit; for example 1.5 becomes "1.50", then eleven spaces plus "1.50",
			// then that string plus "cm".
			SV = Value.ToString("F2", CultureInfo.InvariantCulture).PadLeft(15);
			PropertiesElement().SetAttribute("fo:min-height", OleVariantHelper.op_Implicit((SV + "cm")));
		}

		internal void SetTopMarginAsCM([In] double Value)
		{
			string SV = default(string);
			SV = Value.ToString("F2", CultureInfo.InvariantCulture).PadLeft(15);
			PropertiesElement().SetAttribute("fo:margin-top", OleVariantHelper.op_Implicit((SV + "cm")));
		}

		/// <summary>
		/// Returns the style:properties element, creating style:footer-style and then
		/// style:properties on demand, so every getter and setter here can assume the element
		/// exists.
		/// </summary>
		internal IXMLNode PropertiesElement()
		{
			IXMLNode Result = default(IXMLNode);
			IXMLNode FooterStyleElement = default(IXMLNode);
			FooterStyleElement = GetChildElement(ContentElement, "style:footer-style");
			if (FooterStyleElement == null)
			{
				FooterStyleElement = ContentElement.AddChild("style:footer-style", "", false, -1);
			}
			Result = GetChildElement(FooterStyleElement, "style:properties");
			if (!(Result != null))
			{
				Result = FooterStyleElement.AddChild("style:properties", "", false, -1);
			}
			return Result;
		}

		public TTreeNodeFooterGroupData(IXMLNode aNodeElement) : base(TreeNodeDataUnit.TNodeKind.nkGroup, aNodeElement, "dordarex:groupdata")
		{
		}

		/// <summary>
		/// Footer groups stay in the tree: they refuse delete and copy but allow rename.
		/// </summary>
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

		public override void PreCompile(DGDStreamUnit.TPreCompileData PreCompileData)
		{
			// Nothing is emitted when the stream excludes this node's document kind.
			if (!PreCompileData.DGDStream.IsDocumentKindsExcluded(ExcludedDocumentKind))
			{
				DGDStreamUnit.TPreCompilePageStyle LastPageStyle = default(DGDStreamUnit.TPreCompilePageStyle);
				// Uses the most recently added page style, so PageStyles needs at least one entry
				// before a footer group is precompiled.
				LastPageStyle = ((DGDStreamUnit.TPreCompilePageStyle)PreCompileData.PageStyles[PreCompileData.PageStyles.Count-1]);
				if ((LastPageStyle.PageStyle.UsingFooter))
				{
					LastPageStyle.FooterElement = PreCompileData.StylesDomDocument.CreateElement("style:footer", "");
					// Both values are multiplied by ten, converting centimetres to millimetres; a
					// 2.5 cm minimum height becomes 25.
					LastPageStyle.PageStyle.FooterMinHeight = MinFooterHeightAsCM * 10;
					LastPageStyle.PageStyle.FooterMarginTop = TopMarginAsCM * 10;
					// Redirects output to the styles document and the new footer element, so the
					// base compilation writes this group's children into the footer.
					PreCompileData.CurrentDomDocument = PreCompileData.StylesDomDocument;
					PreCompileData.CurrentStyleManager = PreCompileData.StylesStyleManager;
					PreCompileData.CurrentParentElement = LastPageStyle.FooterElement;
					base.PreCompile(PreCompileData);
				}
			}
		}

		public override void DragDrop(TreeNodeDataUnit.TTreeNodeData DraggedNode)
		{
			// Dropped nodes always become this group's first child.
			MoveAsFirstChild(DraggedNode);
		}

		[Browsable(false)]
		public double MinFooterHeightAsCM
		{
			get
			{
				return GetMinFooterHeightAsCM();
			}
			[param: In]
			set
			{
				SetMinFooterHeightAsCM(value);
			}
		}

		[Browsable(false)]
		public double TopMarginAsCM
		{
			get
			{
				return GetTopMarginAsCM();
			}
			[param: In]
			set
			{
				SetTopMarginAsCM(value);
			}
		}

		static TTreeNodeFooterGroupData()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeFooterGroupDataUnit.Units.TreeNodeFooterGroupDataUnit).TypeHandle);
		}
	}
}
