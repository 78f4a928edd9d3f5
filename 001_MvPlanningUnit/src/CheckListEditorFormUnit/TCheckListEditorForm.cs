/*
 * Runs a modal editor for checklist templates: an ordered list of question items, each with an id,
 * caption text and a menu flag, plus metadata captions and help text. Each list box entry keeps
 * its TCheckListItem in the Objects slot, and the form frees those objects itself on delete, on
 * clear and on destroy. Selecting an entry copies its fields into QuestionMemo and MenuCheckBox,
 * and Change and Insert After copy them back. Save builds an XML "checklist" document with
 * "metadata" and "list" sections and hands it to the template handler, and Load reads the same
 * layout back through GetNodeContent.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CheckListEditorFormUnit
{
	[TUnitName("CheckListEditorFormUnit")]
	public class TCheckListEditorForm : TForm
	{
		public TMemo QuestionMemo;
		public TCheckBox MenuCheckBox;
		public TBitBtn MoveDownBitBtn;
		public TBitBtn MoveUpBitBtn;
		public TEdit NoteCaptionEdit;
		public TEdit ConclusionCaptionEdit;
		public TEdit SummaryCaptionEdit;
		public TEdit FileNameEdit;
		public TButton InsertAfterButton;
		public TButton ChangeButton;
		public TButton DeleteButton;
		public TButton OpenButton;
		public TButton SaveButton;
		public TButton NewButton;
		public TButton CloseButton;
		public TLabel QuestionLabel;
		public TLabel NoteCaptionLabel;
		public TLabel ConclusionCaptionLabel;
		public TLabel FileNameLabel;
		public TLabel Label1;
		public TLabel SummaryLabel;
		public TMemo HelpTextMemo;
		public TSaveDialog SaveDialog;
		public TOpenDialog OpenDialog;
		public TListBox QuestionListBox;

		/// <summary>
		/// Template id written to and read from the metadata "id" element; New resets it to empty,
		/// and Save writes whatever value it holds.
		/// </summary>
		internal string FIdGuid;
		/// <summary>
		/// Unselected menu items get a button-face background so they stand out, while selected
		/// ones keep the selection brush; the text drawn is the list box string, indented 2 pixels.
		/// </summary>
		public void QuestionListBoxDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
		{
			TListBox tListBox = (TListBox)(object)Control;
			TCheckListItem tCheckListItem = QuestionListBox.Items.get_Objects(Index) as TCheckListItem;
			if (tCheckListItem != null)
			{
				if (tCheckListItem.FIsMenu && (State & TOwnerDrawState.odSelected) == 0)
				{
					tListBox.Canvas.Brush.Color = TColor.clBtnFace;
				}
			}
			tListBox.Canvas.FillRect(Rect);
			tListBox.Canvas.TextRect(Rect, Rect.Left + 2, Rect.Top, tListBox.Items[Index]);
		}
		/// <summary>
		/// Exchange swaps strings and objects together, so each caption stays paired with its item;
		/// at index 0 or with no selection (-1) nothing moves, and at index 3 the entry swaps with
		/// 2 and the selection follows it.
		/// </summary>
		public void MoveUpBitBtnClick(object Sender)
		{
			int itemIndex = QuestionListBox.ItemIndex;
			if (itemIndex > 0)
			{
				QuestionListBox.Items.Exchange(itemIndex, itemIndex - 1);
				QuestionListBox.ItemIndex = itemIndex - 1;
			}
		}
		/// <summary>
		/// Both checks are needed: -1 means no selection, and the last entry cannot move down, so
		/// with 5 entries index 4 is ignored.
		/// </summary>
		public void MoveDownBitBtnClick(object Sender)
		{
			int itemIndex = QuestionListBox.ItemIndex;
			if (itemIndex >= 0)
			{
				if (itemIndex < QuestionListBox.Count - 1)
				{
					QuestionListBox.Items.Exchange(itemIndex, itemIndex + 1);
					QuestionListBox.ItemIndex = itemIndex + 1;
				}
			}
		}
		/// <summary>
		/// Entries without a TCheckListItem object leave the editors unchanged.
		/// </summary>
		public void QuestionListBoxClick(object Sender)
		{
			int itemIndex = QuestionListBox.ItemIndex;
			if (itemIndex >= 0)
			{
				TCheckListItem tCheckListItem = QuestionListBox.Items.get_Objects(itemIndex) as TCheckListItem;
				if (tCheckListItem != null)
				{
					QuestionMemo.Text = tCheckListItem.FText;
					MenuCheckBox.Checked = tCheckListItem.FIsMenu;
				}
			}
		}
		/// <summary>
		/// The new item gets a fresh GUID. With no selection ItemIndex is -1, so it goes in at
		/// position 0, and moving the selection to it makes repeated inserts follow one another in
		/// order.
		/// </summary>
		public void InsertAfterButtonClick(object Sender)
		{
			int itemIndex;
			TCheckListItem item = new TCheckListItem(AuditBasicUnit.TAuditBasic.CreateGUID(false), QuestionMemo.Text, MenuCheckBox.Checked);
			itemIndex = QuestionListBox.ItemIndex;
			QuestionListBox.Items.InsertObject(itemIndex + 1, item.FText, item);
			QuestionListBox.ItemIndex = itemIndex + 1;
		}
		/// <summary>
		/// The item is updated in place and keeps its id; the list string is rewritten so the
		/// display matches FText.
		/// </summary>
		public void ChangeButtonClick(object Sender)
		{
			int itemIndex = QuestionListBox.ItemIndex;
			if (itemIndex >= 0)
			{
				TCheckListItem item = QuestionListBox.Items.get_Objects(itemIndex) as TCheckListItem;
				if (item != null)
				{
					item.FText = QuestionMemo.Text;
					item.FIsMenu = MenuCheckBox.Checked;
					QuestionListBox.Items[itemIndex] = item.FText;
				}
			}
		}
		/// <summary>
		/// The object is freed before its entry is deleted, because once the entry is gone nothing
		/// refers to it any more.
		/// </summary>
		public void DeleteButtonClick(object Sender)
		{
			int itemIndex = QuestionListBox.ItemIndex;
			if (itemIndex >= 0)
			{
				TObjectHelper.Free(QuestionListBox.Items.get_Objects(itemIndex));
				QuestionListBox.Items.Delete(itemIndex);
			}
		}
		/// <summary>
		/// The file name box is updated whether or not the dialog was confirmed, so on cancel it
		/// shows the dialog's current FileName.
		/// </summary>
		public void OpenButtonClick(object Sender)
		{
			OpenDialog.DefaultExt = "xcl";
			OpenDialog.InitialDir = SysUtils.ExtractFilePath(Forms.Application.ExeName);
			if (OpenDialog.Execute())
			{
				LoadTemplateFile(OpenDialog.FileName);
			}
			FileNameEdit.Text = SysUtils.ExtractFileName(OpenDialog.FileName);
		}
		public void SaveButtonClick(object Sender)
		{
			SaveDialog.DefaultExt = "xcl";
			// Saving starts in the "Customer" folder under the executable's directory, prefilled
			// with the current file name.
			SaveDialog.InitialDir = (SysUtils.ExtractFilePath(Forms.Application.ExeName) + "Customer");
			SaveDialog.FileName = FileNameEdit.Text;
			if (SaveDialog.Execute())
			{
				SaveTemplateFile(SaveDialog.FileName);
			}
			FileNameEdit.Text = SysUtils.ExtractFileName(SaveDialog.FileName);
		}
		/// <summary>
		/// Clears all items, freeing their objects, and empties every text editor; MenuCheckBox
		/// keeps its state.
		/// </summary>
		public void NewButtonClick(object Sender)
		{
			ClearListboxObjects();
			FIdGuid = "";
			FileNameEdit.Text = "";
			QuestionMemo.Text = "";
			NoteCaptionEdit.Text = "";
			ConclusionCaptionEdit.Text = "";
			SummaryCaptionEdit.Text = "";
			HelpTextMemo.Text = "";
		}
		/// <summary>
		/// Builds the metadata record (application version, current time, checklist type, empty
		/// name and description), writes the XML into a memory stream and passes both to
		/// SaveTemplate under the bop kind, the same kind LoadTemplateFile reads.
		/// </summary>
		internal void SaveTemplateFile([In] string TemplateName)
		{
			TCheckListItem tCheckListItem;
			int num;
			int num2;
			TMemoryStream tMemoryStream;
			TemplatesUnit.TTemplateMetaDataRec createParams;
			createParams.AppVersion = AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Internal.ToString();
			createParams.Name = "";
			createParams.CreationDate = SysUtils.Now();
			createParams.LawOfTemplate = "";
			createParams.TemplateType = TemplatesUnit.TTemplate.tpCheckList;
			createParams.Description = "";
			tMemoryStream = new TMemoryStream();
			IXMLDocument IxMlDocument = new TXMLDocument(null);
			IxMlDocument.SetOptions(new TXMLDocOptions());
			IxMlDocument.SetActive(true);
			// Whitespace is preserved so memo text keeps its spacing through a save and load.
			IxMlDocument.SetParseOptions(IxMlDocument.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
			((IDOMParseOptions)IxMlDocument.GetDOMDocument()).preserveWhiteSpace = true;
			IxMlDocument.SetEncoding("ISO-8859-1");
			IxMlDocument.SetDocumentElement(IxMlDocument.CreateElement("checklist", ""));
			IXMLNode ixNode = IxMlDocument.GetDocumentElement().AddChild("metadata", -1);
			ixNode.AddChild("id", -1).SetText(FIdGuid);
			ixNode.AddChild("help-text", -1).SetText(HelpTextMemo.Text);
			ixNode.AddChild("note-caption", -1).SetText(NoteCaptionEdit.Text);
			ixNode.AddChild("conclusion-caption", -1).SetText(ConclusionCaptionEdit.Text);
			ixNode.AddChild("summary-caption", -1).SetText(SummaryCaptionEdit.Text);
			ixNode = IxMlDocument.GetDocumentElement().AddChild("list", -1);
			// The loop runs num2 from 0 to Count-1, with num raised to an exclusive bound. With 3
			// entries num goes from 2 to 3 and items 0, 1 and 2 are written in display order; with
			// none the "list" element stays empty.
			int num3 = 0;
			num = QuestionListBox.Count - 1;
			num2 = num3;
			if (num >= num2)
			{
				num++;
				do
				{
					tCheckListItem = (QuestionListBox.Items.get_Objects(num2) as TCheckListItem);
					IXMLNode iXMLNode = ixNode.AddChild("item", -1);
					iXMLNode.AddChild("id", -1).SetText(tCheckListItem.FId);
					// The menu flag is stored as "t" or "f", and loading treats only "t" as true.
					iXMLNode.AddChild("menu", -1).SetText(StrUtils.IfThen(tCheckListItem.FIsMenu, "t", "f"));
					iXMLNode.AddChild("caption", -1).SetText(tCheckListItem.FText);
					num2++;
				}
				while (num2 != num);
			}
			IxMlDocument.SaveToStream(tMemoryStream);
			TemplatesUnit.TTemplateHandler.SaveTemplate(TemplatesUnit.TTemplateHandler.TemplateKind.bop, TemplateName, createParams, tMemoryStream);
		}
		/// <summary>
		/// Clears the list first, so an empty name or a null stream leaves an empty list. Missing
		/// metadata yields empty strings through GetNodeContent, and the stream is freed in the
		/// finally block even if parsing fails.
		/// </summary>
		internal void LoadTemplateFile([In] string TemplateName)
		{
			ClearListboxObjects();
			TStream tStream;
			string text = TemplateName;
			if (text != "")
			{
				tStream = TemplatesUnit.TTemplateHandler.GetDataStreamFromFile(TemplatesUnit.TTemplateHandler.TemplateKind.bop, text);
				if (tStream != null)
				{
					try
					{
						IXMLDocument IxMlDocument = new TXMLDocument(null);
						IxMlDocument.SetOptions(new TXMLDocOptions());
						IxMlDocument.SetActive(true);
						IxMlDocument.SetParseOptions(IxMlDocument.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
						((IDOMParseOptions)IxMlDocument.GetDOMDocument()).preserveWhiteSpace = true;
						// xetUnknown lets the parser take the encoding from the document's own
						// declaration.
						IxMlDocument.LoadFromStream(tStream, TXMLEncodingType.xetUnknown);
						if (IxMlDocument.GetDocumentElement() != null)
						{
							IXMLNode ixNode = IxMlDocument.GetDocumentElement().GetChildNodes().FindNode("metadata", "");
							FIdGuid = GetNodeContent(ixNode, "id");
							HelpTextMemo.Text = GetNodeContent(ixNode, "help-text");
							NoteCaptionEdit.Text = GetNodeContent(ixNode, "note-caption");
							ConclusionCaptionEdit.Text = GetNodeContent(ixNode, "conclusion-caption");
							SummaryCaptionEdit.Text = GetNodeContent(ixNode, "summary-caption");
							ixNode = IxMlDocument.GetDocumentElement().GetChildNodes().FindNode("list", "");
							// Children of "list" are walked in sibling order; nodes not named
							// "item" are skipped, and each caption serves as both display string
							// and FText.
							IXMLNode iXMLNode = ixNode.GetChildNodes().First();
							if (iXMLNode != null)
							{
								do
								{
									if (iXMLNode.GetLocalName() == "item")
									{
										string nodeContent = GetNodeContent(iXMLNode, "id");
										string nodeContent2 = GetNodeContent(iXMLNode, "caption");
										QuestionListBox.Items.AddObject(nodeContent2, new TCheckListItem(nodeContent, nodeContent2, GetNodeContent(iXMLNode, "menu") == "t"));
									}
									iXMLNode = iXMLNode.NextSibling();
								}
								while (iXMLNode != null);
							}
						}
					}
					finally
					{
						tStream.Free();
					}
				}
			}
		}
		/// <summary>
		/// Objects are freed before Clear, because after Clear they could no longer be reached; an
		/// empty list skips the loop.
		/// </summary>
		internal void ClearListboxObjects()
		{
			int num = 0;
			int num2 = QuestionListBox.Count - 1;
			int num3 = num;
			if (num2 >= num3)
			{
				num2++;
				do
				{
					TObjectHelper.Free(QuestionListBox.Items.get_Objects(num3));
					num3++;
				}
				while (num3 != num2);
			}
			QuestionListBox.Clear();
		}
		/// <summary>
		/// Must run after construction and before showing; ShowDlg calls it.
		/// </summary>
		internal void Init()
		{
			FileNameEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.ColorStyleId.bom);
		}
		/// <summary>
		/// Forces the unit's class constructor to run before this form is first used.
		/// </summary>
		static TCheckListEditorForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CheckListEditorFormUnit.Units.CheckListEditorFormUnit).TypeHandle);
		}
		public TCheckListEditorForm(Component AOwner) : base(AOwner)
		{
		}
		[TIdentifier("CreateNew")]
		public TCheckListEditorForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
		{
		}
		/// <summary>
		/// Disposed_ turns repeated calls into no-ops, and items are freed while the list box still
		/// exists, before the base destroy.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				ClearListboxObjects();
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// The form has no owner, so the finally block frees it even if ShowModal throws.
		/// </summary>
		public static void ShowDlg()
		{
			TCheckListEditorForm tCheckListEditorForm = new TCheckListEditorForm(null);
			try
			{
				tCheckListEditorForm.Init();
				tCheckListEditorForm.ShowModal();
			}
			finally
			{
				tCheckListEditorForm.Free();
			}
		}
		/// <summary>
		/// Returns "" when the parent is null or has no child of that name, which lets loading
		/// tolerate a missing "metadata" section; otherwise the child's text passes through
		/// TXml.FilterCrLf.
		/// </summary>
		private static string GetNodeContent(IXMLNode ParentNode, [In] string NodeName)
		{
			string result = "";
			if (ParentNode != null)
			{
				IXMLNode iXMLNode = ParentNode.GetChildNodes().FindNode(NodeName, "");
				if (iXMLNode != null)
				{
					result = MvModelUnit.TXml.FilterCrLf(MvModelUnit.TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c, iXMLNode.GetText());
				}
			}
			return result;
		}
	}
}
