/*
 * Handles a word-processor content node by routing each change through a frame built by the frame
 * factory. Each public operation reads document kinds, field formats and the stream from the top
 * document node, builds TFrameParameters, gets a frame for this node, runs frame operations ending
 * in SaveData so the node's stored content is rewritten, and then frees the frame and the
 * parameters in nested finally blocks. Precompilation compiles the content and, when a bookmark
 * manager is present, loads the node's bookmarks element into it.
 */
using Borland.Delphi;
using Borland.Vcl;
using DGDStreamUnit;
using DgdFrameFactoryUnit;
using DocumentGeneratorTypes;
using Exception = System.Exception;
using NjXMLStyleManagerUnit;
using System.Runtime.InteropServices;
using TreeNodeDataUnit;
using TreeNodeDocumentInfoDataUnit;

namespace TreeNodeWpToolDataUnit
{
	[TUnitNameAttribute("TreeNodeWpToolDataUnit")]
	public partial class TTreeNodeWpToolData : TreeNodeDataUnit.TTreeNodeData
	{
		/// <summary>
		/// Rebuilds the stored content by having a frame for this node save it, using the stream's
		/// style manager and nbYes.
		/// </summary>
		internal void RewriteNodeData()
		{
			TTreeNodeDocumentInfoData TopNodeData = default(TTreeNodeDocumentInfoData);
			DgdFrameFactoryUnit.TFrameParameters FrameParameters = default(DgdFrameFactoryUnit.TFrameParameters);
			IDgdNodeFrame Frame = default(IDgdNodeFrame);
			// The top node must be a TTreeNodeDocumentInfoData or this cast throws before anything
			// is created.
			TopNodeData = ((TTreeNodeDocumentInfoData)TopNode);
			FrameParameters = new DgdFrameFactoryUnit.TFrameParameters(TopNodeData.DocumentKinds, TopNodeData.DGDStream.StyleManager, TopNodeData.FieldFormatManager, TopNodeData.DGDStream, TShowNoPageBreak.nbYes);
			try
			{
				Frame = DgdFrameFactoryUnit.TDgdFrameFactory.GetFrame(DgdFrameFactoryUnit.TDgdFrameFactory.MetaTDgdFrameFactory.Instance, this, null, FrameParameters);
				try
				{
					Frame.SaveData();
				}
				finally
				{
					// The interface reference is cleared before Free so the freed object is no
					// longer reachable through Frame.
					TFrame Frame0 = default(TFrame);
					Frame0 = Frame.GetInstance();
					Frame = null;
					Frame0.Free();
				}
			}
			finally
			{
				FrameParameters.Free();
			}
		}

		/// <summary>
		/// Converts this node's addresses: the kinds found in the section data are passed to the
		/// frame so it converts addresses in the rich content too, using the caller's style manager
		/// rather than the stream's.
		/// </summary>
		protected internal override void DoIterateAddressesEx([In] NjXMLAddressManagerUnit.TNjXmlAddressConverter AddressConverter, [In] NjXMLStyleManagerUnit.TNjXMLStyleManager StyleManager)
		{
			NjXMLAddressManagerUnit.TAddressKinds Kinds = default(NjXMLAddressManagerUnit.TAddressKinds);
			TTreeNodeDocumentInfoData TopNodeData = default(TTreeNodeDocumentInfoData);
			DgdFrameFactoryUnit.TFrameParameters FrameParameters = default(DgdFrameFactoryUnit.TFrameParameters);
			IDgdNodeFrame Frame = default(IDgdNodeFrame);
			Kinds = DoIterateAddressesExSectionData(AddressConverter);
			TopNodeData = ((TTreeNodeDocumentInfoData)TopNode);
			FrameParameters = new DgdFrameFactoryUnit.TFrameParameters(TopNodeData.DocumentKinds, StyleManager, TopNodeData.FieldFormatManager, TopNodeData.DGDStream, TShowNoPageBreak.nbNo);
			try
			{
				Frame = DgdFrameFactoryUnit.TDgdFrameFactory.GetFrame(DgdFrameFactoryUnit.TDgdFrameFactory.MetaTDgdFrameFactory.Instance, this, null, FrameParameters);
				try
				{
					// Addresses are converted before SaveData so the converted content is what
					// gets written back.
					Frame.IterateAddressesEx(AddressConverter, Kinds);
					Frame.SaveData();
				}
				finally
				{
					TFrame Frame0 = default(TFrame);
					Frame0 = Frame.GetInstance();
					Frame = null;
					Frame0.Free();
				}
			}
			finally
			{
				FrameParameters.Free();
			}
		}

		public TTreeNodeWpToolData(IXMLNode aNodeElement) : base(TreeNodeDataUnit.TNodeKind.nkWpTool, aNodeElement, "dordarex:content")
		{
		}

		/// <summary>
		/// Content is compiled first; bookmarks are read only when both a bookmark manager and a
		/// bookmarks child element exist.
		/// </summary>
		public override void PreCompile(DGDStreamUnit.TPreCompileData PreCompileData)
		{
			IXMLNode BookmarksNode = default(IXMLNode);
			PreCompileContent(PreCompileData);
			if (PreCompileData.BookmarkManager != null)
			{
				BookmarksNode = GetChildElement(ContentElement, "bookmarks");
				if (BookmarksNode != null)
				{
					PreCompileData.BookmarkManager.Read(BookmarksNode, DGDStream, BookmarkId, null);
				}
			}
		}

		public override bool CanRenameNode()
		{
			return true;
		}

		public override void DragDrop(TreeNodeDataUnit.TTreeNodeData DraggedNode)
		{
			base.DragDrop(DraggedNode);
			// After the inherited handling, the dropped node is placed as a sibling of this node.
			MoveAsNextOrPrevSibling(DraggedNode, false);
		}

		/// <summary>
		/// Sets the flag and then saves through a frame so the stored content reflects the new
		/// value.
		/// </summary>
		public void UpdateStartWithPageBreak(bool Value)
		{
			StartWithPagebreak = Value;
			RewriteNodeData();
		}

		/// <summary>
		/// Saves with the given paragraph option and bookmark id; if that save throws any
		/// exception, the first frame is freed and the save is retried with poNothing and an empty
		/// bookmark id, and an exception from the retry propagates.
		/// </summary>
		public void UpdateWithParagraphOption(TDgdParagraphOption Value, [In] string BookmarkId, TNjXMLStyleManager StyleManager)
		{
			TTreeNodeDocumentInfoData DocumentInfoData = default(TTreeNodeDocumentInfoData);
			DgdFrameFactoryUnit.TFrameParameters FrameParameters = default(DgdFrameFactoryUnit.TFrameParameters);
			DocumentInfoData = ((TTreeNodeDocumentInfoData)TopNode);
			FrameParameters = new DgdFrameFactoryUnit.TFrameParameters(DocumentInfoData.DocumentKinds, StyleManager, DocumentInfoData.FieldFormatManager, DocumentInfoData.DGDStream, TShowNoPageBreak.nbYes);
			try
			{
				FrameParameters.DgdParagraphOption = Value;
				FrameParameters.BookmarkId = BookmarkId;
				IDgdNodeFrame Frame = default(IDgdNodeFrame);
				Frame = DgdFrameFactoryUnit.TDgdFrameFactory.GetFrame(DgdFrameFactoryUnit.TDgdFrameFactory.MetaTDgdFrameFactory.Instance, this, null, FrameParameters);
				try
				{
					try
					{
						Frame.SaveData();
					}
					catch (Exception)
					{
						TFrame Frame0 = default(TFrame);
						Frame0 = Frame.GetInstance();
						Frame = null;
						Frame0.Free();
						// Resetting the options before asking for a new frame makes the retry use
						// the neutral defaults.
						FrameParameters.DgdParagraphOption = TDgdParagraphOption.poNothing;
						FrameParameters.BookmarkId = "";
						Frame = DgdFrameFactoryUnit.TDgdFrameFactory.GetFrame(DgdFrameFactoryUnit.TDgdFrameFactory.MetaTDgdFrameFactory.Instance, this, null, FrameParameters);
						Frame.SaveData();
					}
				}
				finally
				{
					// Frees whichever frame is current, the first one or the retry frame, since
					// the catch block replaces Frame.
					TFrame Frame0 = default(TFrame);
					Frame0 = Frame.GetInstance();
					Frame = null;
					Frame0.Free();
				}
			}
			finally
			{
				FrameParameters.Free();
			}
		}

		/// <summary>
		/// Reads RTF from S into a frame and saves it as this node's content, replacing what the
		/// frame wrote back.
		/// </summary>
		public void ImportRTF([In] Borland.Vcl.TStream S, TNjXMLStyleManager StyleManager)
		{
			TTreeNodeDocumentInfoData TopNodeData = default(TTreeNodeDocumentInfoData);
			DgdFrameFactoryUnit.TFrameParameters FrameParameters = default(DgdFrameFactoryUnit.TFrameParameters);
			IWpToolNodeFrame Frame = default(IWpToolNodeFrame);
			TopNodeData = ((TTreeNodeDocumentInfoData)TopNode);
			FrameParameters = new DgdFrameFactoryUnit.TFrameParameters(TopNodeData.DocumentKinds, StyleManager, TopNodeData.FieldFormatManager, TopNodeData.DGDStream, TShowNoPageBreak.nbYes);
			try
			{
				Frame = CreateHiddenFrame(FrameParameters);
				try
				{
					Frame.ImportRTF(S);
					Frame.SaveData();
				}
				finally
				{
					TFrame Frame0 = default(TFrame);
					Frame0 = Frame.GetInstance();
					Frame = null;
					Frame0.Free();
				}
			}
			finally
			{
				FrameParameters.Free();
			}
		}

		/// <summary>
		/// Returns the factory's frame for this node with no owner, typed as IWpToolNodeFrame; the
		/// caller must free it, and the cast throws if the registered factory's frame does not
		/// implement that interface.
		/// </summary>
		public DgdFrameFactoryUnit.IWpToolNodeFrame CreateHiddenFrame(DgdFrameFactoryUnit.TFrameParameters FrameParameters)
		{
			DgdFrameFactoryUnit.IWpToolNodeFrame Result = default(DgdFrameFactoryUnit.IWpToolNodeFrame);
			IDgdNodeFrame NodeFrame = default(IDgdNodeFrame);
			NodeFrame = DgdFrameFactoryUnit.TDgdFrameFactory.GetFrame(DgdFrameFactoryUnit.TDgdFrameFactory.MetaTDgdFrameFactory.Instance, this, null, FrameParameters);
			Result = (DgdFrameFactoryUnit.IWpToolNodeFrame)((object)NodeFrame);
			NodeFrame = null;
			return Result;
		}

		static TTreeNodeWpToolData()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeWpToolDataUnit.Units.TreeNodeWpToolDataUnit).TypeHandle);
		}
	}
}
