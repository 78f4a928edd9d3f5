/*
 * Builds header/footer group nodes and turns them into page styles during precompile.
 * CreateHeaderFooter parses the stream's default header/footer XML and inserts a copy either as a
 * child or as the next sibling of the current node, updating the XML tree and the node tree in the
 * same way. In PreCompile each group copies the default page style, applies its own properties and
 * header/footer flags, and registers the copy in the styles style manager before its children are
 * precompiled. Afterwards it points the current document, style manager and parent element back at
 * the content side. UseHeader and UseFooter are stored as '1' or '0' attributes on the node
 * element.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using DocumentGeneratorTypes;
using DGDStreamUnit;
using NjXMLAddressManagerUnit;
using NjXMLStyleManagerUnit;
using NjXMLPictureManagerUnit;
using DocumentGeneratorStrings;
using CYVEVIAMessagesUnit;
namespace TreeNodeHeadFootGroupDataUnit
{
	/// <summary>Represents a Tree  Node Data Unit</summary>
	[TUnitName("TreeNodeHeadFootGroupDataUnit")]
	public partial class TTreeNodeHeadFootGroupData : TreeNodePageSettingsDataUnit.TTreeNodePageSettingsData
	{
		public TTreeNodeHeadFootGroupData([In] IXMLNode aNodeElement) : base(TreeNodeDataUnit.TNodeKind.nkGroup, aNodeElement, "dordarex:groupdata")
		{
			// no statements
			
		}
		
		public static TTreeNodeHeadFootGroupData CreateHeaderFooter(TreeNodeDataUnit.TTreeNodeData CurrentNode)
		{
			TTreeNodeHeadFootGroupData result;
			int Index;
			bool AddAsChild;
			// parse the default header/footer xml
			IXMLDocument XmlDoc = new TXMLDocument(null);
			XmlDoc.SetParseOptions(XmlDoc.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
			XmlDoc.SetOptions(XmlDoc.GetOptions() & ~TXMLDocOptions.doAttrNull);
			XmlDoc.LoadFromXML(CurrentNode.DGDStream.GetDefaultHeadFootXml());
			// The cloned document element, not the parsed one, is what gets inserted into the
			// current tree.
			IXMLNode NewNodeElement = XmlDoc.GetDocumentElement().CloneNode(true);
			// A document info node always receives the new group as a child. A group node asks the
			// user and uses a child only on Yes. Every other case, including No, inserts it as the
			// next sibling.
			if (CurrentNode.NodeKind == TreeNodeDataUnit.TNodeKind.nkDocumentInfo
				|| (CurrentNode.NodeKind == TreeNodeDataUnit.TNodeKind.nkGroup
					&& TMEPMessages.AskMsg(3001, SysUtils.Format(DocumentGeneratorStrings.Units.DocumentGeneratorStrings.AddHeadFootAsChildStr, new object[] { CurrentNode.Name, CurrentNode.Name }), TAskMsgBtn.mbYesNo) == TAskMsgResult.maYes))
				AddAsChild = true;
			else
				AddAsChild = false;
			if (AddAsChild)
			{
				// The XML element is added to the DOM first and the wrapping tree node second, so
				// both trees hold the new group at matching places.
				CurrentNode.NodeElement.GetChildNodes().Add(NewNodeElement);
				result = new TTreeNodeHeadFootGroupData(NewNodeElement);
				CurrentNode.Add(result);
			}
			else
			{
				// The DOM index and the node-list index are looked up separately because they are
				// different lists; in each, Index + 1 places the group directly after the current
				// node.
				Index = CurrentNode.NodeElement.GetParentNode().GetChildNodes().IndexOf(CurrentNode.NodeElement);
				CurrentNode.NodeElement.GetParentNode().GetChildNodes().Insert(Index + 1, NewNodeElement);
				result = new TTreeNodeHeadFootGroupData(NewNodeElement);
				Index = CurrentNode.ParentNode.IndexOf(CurrentNode);
				CurrentNode.ParentNode.Insert(Index + 1, result);
			}
			// Builds the child nodes from the copied template elements.
			result.LoadChildren();
			return result;
		}
		
		public override void PreCompile(TPreCompileData PreCompileData)
		{
			bool AddNewPageStyle;
			PreCompileData.NewHeadFootParagraph = false;

			TPreCompilePageStyle PreCompilePageStyle = new TPreCompilePageStyle();
			// A copy of the default page style is changed, so the default itself stays as it was
			// for later groups.
			PreCompilePageStyle.PageStyle = (TXMLPageMasterStyle) PreCompileData.DefaultPageStyle.CreateCopy(null);
			PreCompilePageStyle.PageStyle.ReadXML(PageStyleElement(), "style:properties");
			PreCompilePageStyle.PageStyle.UsingHeader = UseHeader;
			PreCompilePageStyle.PageStyle.UsingFooter = UseFooter;
			// Only a group that comes first, with no page styles yet, takes the name "Standard".
			// Others are named from the count before adding; for example, with two styles present
			// the new one is "section3".
			if (PreCompileData.HeadFootGroupIsFirst && PreCompileData.PageStyles.Count == 0)
				AddNewPageStyle = true;
			else
				AddNewPageStyle = false;
			if (AddNewPageStyle)
				PreCompilePageStyle.MasterPageStyleName = "Standard";
			else
				PreCompilePageStyle.MasterPageStyleName = "section" + SysUtils.IntToStr(PreCompileData.PageStyles.Count + 1);
			PreCompileData.PageStyles.Add(PreCompilePageStyle);
			PreCompileData.StylesStyleManager.AddNewStyle("", PreCompilePageStyle.PageStyle);
			// The parent element is saved because child precompiles, such as a header group's,
			// switch the current document, style manager and parent element to the styles side.
			IXMLNode PrevElement = PreCompileData.CurrentParentElement;
			base.PreCompile(PreCompileData);
			// The flag is true only for groups that added a sectionN style, never for the
			// "Standard" one.
			PreCompileData.NewHeadFootParagraph = !AddNewPageStyle;
			PreCompileData.CurrentDomDocument = PreCompileData.ContentDomDocument;
			PreCompileData.CurrentStyleManager = PreCompileData.ContentStyleManager;
			PreCompileData.CurrentParentElement = PrevElement;
		}
		
		public override void UpdateChanges(TreeNodeDataUnit.TTreeNodeData Source)
		{
			base.UpdateChanges(Source);
			// The cast expects Source to be a header/footer group as well; any other type throws.
			UseHeader = ((TTreeNodeHeadFootGroupData) Source).UseHeader;
			UseFooter = ((TTreeNodeHeadFootGroupData) Source).UseFooter;
		}
		
		public override bool CanAddGroup()
		{
			return false;
		}
		
		public override bool CanAddNode()
		{
			return false;
		}
		
		public override bool CanRenameNode()
		{
			return true;
		}
		
		public override bool CanAddHeadFootGroup()
		{
			return false;
		}
		
		public override bool CanPasteNode()
		{
			return false;
		}
		
		public override bool CanCopyNode()
		{
			return false;
		}
		
		public override bool DragOver(TreeNodeDataUnit.TTreeNodeData DraggedNode)
		{
			return true;
		}
		
		public override void DragDrop(TreeNodeDataUnit.TTreeNodeData DraggedNode)
		{
			MoveAsNextOrPrevSibling(DraggedNode, false);
		}

		/** <para>Property UseHeader</para> */
		[System.ComponentModel.Browsable(false)]
		public bool UseHeader
		{
			get
			{
				return GetUseHeader();
			}
			set
			{
				SetUseHeader(value);
			}
		}

		/** <para>Property UseFooter</para> */
		[System.ComponentModel.Browsable(false)]
		public bool UseFooter
		{
			get
			{
				return GetUseFooter();
			}
			set
			{
				SetUseFooter(value);
			}
		}
		
		// /** <para>Method <c>SetUseFooter</c></para> */
		internal void
		SetUseFooter([In] bool Value)
		{
			// Stored as a single character, '1' for true and '0' for false.
			if (Value)
				NodeElement.SetAttribute("use-footer", OleVariantHelper.op_Implicit('1'));
			else
				NodeElement.SetAttribute("use-footer", OleVariantHelper.op_Implicit('0'));
		}
		
		// /** <para>Method <c>SetUseHeader</c></para> */
		internal void
		SetUseHeader([In] bool Value)
		{
			if (Value)
				NodeElement.SetAttribute("use-header", OleVariantHelper.op_Implicit('1'));
			else
				NodeElement.SetAttribute("use-header", OleVariantHelper.op_Implicit('0'));
		}
	} // end class TTreeNodeHeadFootGroupData
} // end of namespace TreeNodeHeadFootGroupDataUnit
