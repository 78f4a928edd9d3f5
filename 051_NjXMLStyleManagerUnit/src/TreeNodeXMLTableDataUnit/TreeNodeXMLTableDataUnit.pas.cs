/*
 * A tree node backed by an XML element that stores a table. It keeps two attributes on its
 * element: "table-actions", a list of enabled bookmark actions with each name followed by "§", and
 * "add-actions", a "1"/"0" switch for whether those actions are applied. Every edit follows one
 * pattern: build frame parameters from the top node, get an invisible table frame from the
 * factory, run the operation, call SaveData, then free the frame and then the parameters.
 * PreCompile reads the bookmarks under the content element and attaches the enabled actions to the
 * first one.
 */
namespace TreeNodeXMLTableDataUnit
{
	using BookmarkActions;
	using BookmarkManagerUnit;
	using DGDStreamUnit;
	using DocumentGeneratorTypes;
	using DgdFrameFactoryUnit;
	using NjXMLAddressManagerUnit;
	using NjXMLStyleManagerUnit;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using TreeNodeDataUnit;
	using TreeNodeDocumentInfoDataUnit;
	using Borland.Delphi;
	using Borland.Vcl;

	[Borland.Delphi.TUnitNameAttribute("TreeNodeXMLTableDataUnit")]
	public partial class TTreeNodeXMLTableData : TreeNodeDataUnit.TTreeNodeData
	{
		/// <summary>
		/// Ordinals 0 to 4 serve both as bit positions in TTableBookmarkActions and as indexes into
		/// tbaStringArr.
		/// </summary>
		internal enum TTableBookmarkAction : byte
		{
			tbaNodePagebreak,
			tbaAddLineBefore,
			tbaAddLineAfter,
			tbaDeleteLine,
			tbaModifyColumns
		}

		/// <summary>
		/// Each flag equals 1 shifted left by the ordinal of the same-named TTableBookmarkAction.
		/// For example, tbaDeleteLine has ordinal 3, giving 8.
		/// </summary>
		[System.FlagsAttribute()]
		[System.SerializableAttribute()]
		[Borland.Delphi.TSetElementTypeAttribute(typeof(TTableBookmarkAction))]
		public enum TTableBookmarkActions : byte
		{
			tbaNodePagebreak = 1,
			tbaAddLineBefore = 2,
			tbaAddLineAfter = 4,
			tbaDeleteLine = 8,
			tbaModifyColumns = 16
		}
		/// <summary>
		/// All five flags together, value 31. This is the same set GetUseBookmarkActions returns
		/// when the attribute is absent.
		/// </summary>
		internal const TTreeNodeXMLTableData.TTableBookmarkActions DefaultActions = TTreeNodeXMLTableData.TTableBookmarkActions.tbaNodePagebreak | TTreeNodeXMLTableData.TTableBookmarkActions.tbaAddLineBefore | TTreeNodeXMLTableData.TTableBookmarkActions.tbaAddLineAfter | TTreeNodeXMLTableData.TTableBookmarkActions.tbaDeleteLine | TTreeNodeXMLTableData.TTableBookmarkActions.tbaModifyColumns;

		/// <summary>
		/// Regenerates the stored node data by loading this node into an invisible frame and saving
		/// it back. Like every other frame user here, TopNode must be a TTreeNodeDocumentInfoData,
		/// or the cast throws.
		/// </summary>
		internal void RewriteNodeData()
		{
			var _with1 = (TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)TopNode;
			var frameparams = new DgdFrameFactoryUnit.TFrameParameters(_with1.DocumentKinds, _with1.DGDStream.StyleManager, _with1.FieldFormatManager, _with1.DGDStream, DocumentGeneratorTypes.TShowNoPageBreak.nbYes);
			try
			{
				frameparams.TableUsages = DocumentGeneratorTypes.TXmlTableUsages.xtuIsInvisible;
				var iFrame = DgdFrameFactoryUnit.TDgdFrameFactory.GetFrame(DgdFrameFactoryUnit.TDgdFrameFactory.bi.jp, this, null, frameparams);
				try
				{
					iFrame.SaveData();
				}
				finally
				{
					// The interface reference is cleared before the underlying frame is freed, so
					// no live reference to the freed object is left.
					Borland.Vcl.TFrame frame = iFrame.GetInstance();
					iFrame = null;
					frame.Free();
				}
			}
			finally
			{
				frameparams.Free();
			}
		}

		/// <summary>
		/// A missing attribute yields all five actions. A present but empty attribute yields no
		/// actions.
		/// </summary>
		internal TTreeNodeXMLTableData.TTableBookmarkActions GetUseBookmarkActions()
		{
			TTreeNodeXMLTableData.TTableBookmarkActions result = default(TTreeNodeXMLTableData.TTableBookmarkActions);
			if (NodeElement.HasAttribute("table-actions"))
			{
				string AActions = Borland.Vcl.OleVariantHelper.op_Implicit(NodeElement.GetAttribute("table-actions"));
				result = 0;
				for (TTreeNodeXMLTableData.TTableBookmarkAction i = TTreeNodeXMLTableData.TTableBookmarkAction.tbaNodePagebreak; i <= TTreeNodeXMLTableData.TTableBookmarkAction.tbaModifyColumns; ++i)
				{
					// A name counts only when followed by "§" (Pos is 1-based, so greater than 0
					// means found). For example, if the names for ordinals 0 and 3 are present,
					// the result is 1 | 8 = 9.
					if ((Borland.Delphi.Units.System.Pos(TreeNodeXMLTableDataUnit.Units.TreeNodeXMLTableDataUnit.tbaStringArr[(int)i] + "§", AActions) > 0) && ((byte)i) < 8)
						result |= (TreeNodeXMLTableDataUnit.TTreeNodeXMLTableData.TTableBookmarkActions)(1 << (int)i);
				}
			}
			else
			{
				result = TTreeNodeXMLTableData.TTableBookmarkActions.tbaNodePagebreak | TTreeNodeXMLTableData.TTableBookmarkActions.tbaAddLineBefore | TTreeNodeXMLTableData.TTableBookmarkActions.tbaAddLineAfter | TTreeNodeXMLTableData.TTableBookmarkActions.tbaDeleteLine | TTreeNodeXMLTableData.TTableBookmarkActions.tbaModifyColumns;
			}
			return result;
		}

		/// <summary>
		/// Writes the names in ordinal order, each followed by "§". An empty set writes an empty
		/// string, which reads back as no actions rather than the defaults.
		/// </summary>
		internal void SetUseBookmarkActions([In] TTreeNodeXMLTableData.TTableBookmarkActions Value)
		{
			string Actions = "";
			TTreeNodeXMLTableData.TTableBookmarkActions _temp1 = Value;
			for (TTreeNodeXMLTableData.TTableBookmarkAction i = TTreeNodeXMLTableData.TTableBookmarkAction.tbaNodePagebreak; i <= TTreeNodeXMLTableData.TTableBookmarkAction.tbaModifyColumns; ++i)
			{
				if (((byte)i) < 8 && ((int)_temp1 & (1 << (int)i)) != 0)
					Actions = Actions + TreeNodeXMLTableDataUnit.Units.TreeNodeXMLTableDataUnit.tbaStringArr[(int)i] + "§";
			}
			NodeElement.SetAttribute("table-actions", Borland.Vcl.OleVariantHelper.op_Implicit(Actions));
		}

		internal bool GetAddDefaultActions()
		{
			bool result = default(bool);
			// A missing attribute gives a null node. Both that and any text other than exactly "1"
			// give false.
			Borland.Vcl.IXMLNode node = NodeElement.GetAttributeNodes().FindNode("add-actions");
			if (!(node != null) || node.GetText() != "1")
				result = false;
			else
				result = true;
			return result;
		}

		/// <summary>
		/// Converts the section data's addresses first, then the table's addresses in a hidden
		/// frame. This frame uses the caller's StyleManager, not the stream's. SaveData afterwards
		/// writes the converted addresses back into the node.
		/// </summary>
		protected internal override void DoIterateAddressesEx([In] NjXMLAddressManagerUnit.TNjXmlAddressConverter AddressConverter, [In] NjXMLStyleManagerUnit.TNjXMLStyleManager StyleManager)
		{
			DoIterateAddressesExSectionData(AddressConverter);
			var _with2 = (TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)TopNode;
			DgdFrameFactoryUnit.TFrameParameters frameparams = new DgdFrameFactoryUnit.TFrameParameters(_with2.DocumentKinds, StyleManager, _with2.FieldFormatManager, _with2.DGDStream, DocumentGeneratorTypes.TShowNoPageBreak.nbYes);
			try
			{
				frameparams.TableUsages = DocumentGeneratorTypes.TXmlTableUsages.xtuIsInvisible;
				var iFrame = DgdFrameFactoryUnit.TDgdFrameFactory.GetFrame(DgdFrameFactoryUnit.TDgdFrameFactory.bi.jp, this, null, frameparams);
				try
				{
					iFrame.IterateAddressesEx(AddressConverter, default(NjXMLAddressManagerUnit.TAddressKinds));
					iFrame.SaveData();
				}
				finally
				{
					Borland.Vcl.TFrame frame = iFrame.GetInstance();
					iFrame = null;
					frame.Free();
				}
			}
			finally
			{
				frameparams.Free();
			}
		}

		/// <summary>
		/// Registers the node as nkXMLTable, with "dordarex:content" as the content element name
		/// passed to the base.
		/// </summary>
		public TTreeNodeXMLTableData(Borland.Vcl.IXMLNode aNodeElement)
			: base(TreeNodeDataUnit.TNodeKind.nkXMLTable, aNodeElement, "dordarex:content")
		{
		}

		public override void PreCompile(DGDStreamUnit.TPreCompileData PreCompileData)
		{
			PreCompileContent(PreCompileData);
			// Without a bookmark manager, only the content is precompiled and no actions are
			// attached.
			if (PreCompileData.BookmarkManager != null)
			{
				var aBookmarkElement = GetChildElement(ContentElement, "bookmarks");
				// The list does not own its items, so freeing it at the end leaves the bookmarks
				// it received alive.
				Borland.Vcl.TObjectList LBookmarkList = new Borland.Vcl.TObjectList(false);
				if (aBookmarkElement != null)
				{
					PreCompileData.BookmarkManager.Read(aBookmarkElement, DGDStream, BookmarkId, LBookmarkList);
				}
				// Only the first bookmark read receives actions. An absent "bookmarks" element
				// leaves the list empty, so nothing is added.
				if (LBookmarkList.Count > 0)
				{
					var _with3 = (BookmarkManagerUnit.TBookmark)(LBookmarkList.get_Items(0));
					// When "add-actions" is "1", one action is added per enabled flag, in ordinal
					// order. Otherwise only the modify-columns action is added, regardless of
					// "table-actions".
					if (GetAddDefaultActions())
					{
						for (TTreeNodeXMLTableData.TTableBookmarkAction i = TTreeNodeXMLTableData.TTableBookmarkAction.tbaNodePagebreak; i <= TTreeNodeXMLTableData.TTableBookmarkAction.tbaModifyColumns; ++i)
						{
							if (((byte)i) < 8 && ((int)(UseBookmarkActions) & (1 << (int)i)) != 0)
							{
								switch(i)
								{
									case TTreeNodeXMLTableData.TTableBookmarkAction.tbaNodePagebreak:
										// The action is built with the StartWithPagebreak value
										// current at precompile time.
										_with3.AddAction(new BookmarkActions.TInsertPageBreakBookmarkAction(StartWithPagebreak, _with3));
										break;
									case TTreeNodeXMLTableData.TTableBookmarkAction.tbaModifyColumns:
										_with3.AddAction(new BookmarkActions.TModifyColumnsBookmarkAction(_with3));
										break;
									case TTreeNodeXMLTableData.TTableBookmarkAction.tbaAddLineBefore:
										// The true argument marks the empty line as inserted
										// before; the tbaAddLineAfter case passes false.
										_with3.AddAction(new BookmarkActions.TAddEmptyLineBookmarkAction(true, _with3));
										break;
									case TTreeNodeXMLTableData.TTableBookmarkAction.tbaAddLineAfter:
										_with3.AddAction(new BookmarkActions.TAddEmptyLineBookmarkAction(false, _with3));
										break;
									case TTreeNodeXMLTableData.TTableBookmarkAction.tbaDeleteLine:
										_with3.AddAction(new BookmarkActions.TRemoveLineBookmarkAction(_with3));
										break;
								}
							}
						}
					}
					else
					{
						_with3.AddAction(new BookmarkActions.TModifyColumnsBookmarkAction(_with3));
					}
				}
				LBookmarkList.Free();
			}
		}

		/// <summary>
		/// Besides the base update, copies the "add-actions" switch from Source. Source must be a
		/// TTreeNodeXMLTableData, or the cast throws.
		/// </summary>
		public override void UpdateChanges(TreeNodeDataUnit.TTreeNodeData Source)
		{
			base.UpdateChanges(Source);
			SetAddDefaultActions(((TreeNodeXMLTableDataUnit.TTreeNodeXMLTableData)(Source)).GetAddDefaultActions());
		}

		public override bool CanRenameNode()
		{
			return true;
		}

		public override void DragDrop(TreeNodeDataUnit.TTreeNodeData DraggedNode)
		{
			base.DragDrop(DraggedNode);
			MoveAsNextOrPrevSibling(DraggedNode, false);
		}

		/// <summary>
		/// Stores the new page-break flag, then regenerates the node data through a hidden frame.
		/// Both branches do this same load and save.
		/// </summary>
		public void UpdateStartWithPageBreak(bool Value, NjXMLStyleManagerUnit.TNjXMLStyleManager StyleManager)
		{
			StartWithPagebreak = Value;
			if (!GetAddDefaultActions())
			{
				var _with4 = (TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)TopNode;
				DgdFrameFactoryUnit.TFrameParameters frameparams = new DgdFrameFactoryUnit.TFrameParameters(_with4.DocumentKinds, _with4.DGDStream.StyleManager, _with4.FieldFormatManager, _with4.DGDStream, DocumentGeneratorTypes.TShowNoPageBreak.nbYes);
				try
				{
					frameparams.TableUsages = DocumentGeneratorTypes.TXmlTableUsages.xtuIsInvisible;
					var iFrame = DgdFrameFactoryUnit.TDgdFrameFactory.GetFrame(DgdFrameFactoryUnit.TDgdFrameFactory.bi.jp, this, null, frameparams);
					try
					{
						iFrame.SaveData();
					}
					finally
					{
						Borland.Vcl.TFrame frame = iFrame.GetInstance();
						iFrame = null;
						frame.Free();
					}
				}
				finally
				{
					frameparams.Free();
				}
			}
			else
			{
				RewriteNodeData();
			}
		}

		/// <summary>
		/// Does nothing when BookmarkId cannot be parsed. Otherwise RowOffset picks the row to
		/// edit.
		/// </summary>
		public void UpdateWithParagraphOption(DocumentGeneratorTypes.TDgdParagraphOption Value, [In] string BookmarkId, NjXMLStyleManagerUnit.TNjXMLStyleManager StyleManager)
		{
			DgdFrameFactoryUnit.TFrameParameters frameparams;
			int RowOffset = 0;
			int ColOffset = 0;
			bool IsBeforeEnd = false;
			if (BookmarkManagerUnit.TBookmark.ParseBookmarkId(BookmarkId, out RowOffset, out ColOffset, out IsBeforeEnd))
			{
				var _with5 = (TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)TopNode;
				frameparams = new DgdFrameFactoryUnit.TFrameParameters(_with5.DocumentKinds, StyleManager, _with5.FieldFormatManager, _with5.DGDStream, DocumentGeneratorTypes.TShowNoPageBreak.nbYes);
				try
				{
					frameparams.TableUsages = DocumentGeneratorTypes.TXmlTableUsages.xtuIsInvisible;
					var iFrame = CreateHiddenFrame(frameparams);
					try
					{
						try
						{
							// Given RowOffset 2, poAddEmptyLineBefore inserts at row 2,
							// poAddEmptyLine at row 3, and poRemoveEmptyline deletes row 2. Any
							// other option only saves.
							switch(Value)
							{
								case DocumentGeneratorTypes.TDgdParagraphOption.poAddEmptyLineBefore:
									iFrame.InsertRowEx(RowOffset);
									break;
								case DocumentGeneratorTypes.TDgdParagraphOption.poAddEmptyLine:
									iFrame.InsertRowEx(RowOffset + 1);
									break;
								case DocumentGeneratorTypes.TDgdParagraphOption.poRemoveEmptyline:
									iFrame.DeleteRowEx(RowOffset);
									break;
							}
							iFrame.SaveData();
						}
						catch
						{
							// If the edit or save throws, the partly edited frame is freed. A
							// fresh frame is then built from the unchanged node and saved, and the
							// exception is not rethrown.
							Borland.Vcl.TFrame failedFrame = iFrame.GetInstance();
							iFrame = null;
							failedFrame.Free();
							iFrame = CreateHiddenFrame(frameparams);
							iFrame.SaveData();
						}
					}
					finally
					{
						// Frees whichever frame is current, the original or the replacement from
						// the catch block.
						Borland.Vcl.TFrame frame = iFrame.GetInstance();
						iFrame = null;
						frame.Free();
					}
				}
				finally
				{
					frameparams.Free();
				}
			}
		}

		/// <summary>
		/// Stores the switch as the character '1' or '0', the form GetAddDefaultActions compares
		/// against.
		/// </summary>
		public void SetAddDefaultActions([DefaultParameterValue(true)] bool Value)
		{
			if (Value)
				NodeElement.SetAttribute("add-actions", Borland.Vcl.OleVariantHelper.op_Implicit('1'));
			else
				NodeElement.SetAttribute("add-actions", Borland.Vcl.OleVariantHelper.op_Implicit('0'));
		}

		/// <summary>
		/// No cached value is kept: each read re-parses "table-actions" and each write rewrites it.
		/// </summary>
		[Browsable(false)]
		public TTreeNodeXMLTableData.TTableBookmarkActions UseBookmarkActions
		{
			get
			{
				return GetUseBookmarkActions();
			}
			set { SetUseBookmarkActions(value); }
		}

		/// <summary>
		/// Returns the frame's ModifyColumns result. SaveData runs whatever that result is, as long
		/// as ModifyColumns does not throw.
		/// </summary>
		public bool ModifyColumns([DefaultParameterValue(false)] bool aModifyHeader)
		{
			bool result = default(bool);
			var _with7 = (TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)TopNode;
			DgdFrameFactoryUnit.TFrameParameters frameparams = new DgdFrameFactoryUnit.TFrameParameters(_with7.DocumentKinds, _with7.DGDStream.StyleManager, _with7.FieldFormatManager, _with7.DGDStream, DocumentGeneratorTypes.TShowNoPageBreak.nbYes);
			try
			{
				frameparams.TableUsages = DocumentGeneratorTypes.TXmlTableUsages.xtuIsInvisible;
				var iFrame = CreateHiddenFrame(frameparams);
				try
				{
					result = iFrame.ModifyColumns(aModifyHeader);
					iFrame.SaveData();
				}
				finally
				{
					Borland.Vcl.TFrame frame = iFrame.GetInstance();
					iFrame = null;
					frame.Free();
				}
			}
			finally
			{
				frameparams.Free();
			}
			return result;
		}

		/// <summary>
		/// The caller owns the returned frame and must free it through GetInstance. The cast throws
		/// if the factory's frame does not implement IXmlTableNodeFrame.
		/// </summary>
		public DgdFrameFactoryUnit.IXmlTableNodeFrame CreateHiddenFrame(DgdFrameFactoryUnit.TFrameParameters FrameParameters)
		{
			DgdFrameFactoryUnit.IXmlTableNodeFrame result = default(DgdFrameFactoryUnit.IXmlTableNodeFrame);
			var iFrame = DgdFrameFactoryUnit.TDgdFrameFactory.GetFrame(DgdFrameFactoryUnit.TDgdFrameFactory.bi.jp, this, null, FrameParameters);
			result = ((DgdFrameFactoryUnit.IXmlTableNodeFrame)(iFrame));
			iFrame = null;
			return result;
		}
	}
}
