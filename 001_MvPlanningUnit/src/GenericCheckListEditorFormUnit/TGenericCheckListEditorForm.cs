/*
 * Edits a checklist template made of metadata fields plus an ordered list of questions, where each
 * list box entry pairs its display text with a TCheckListItem object. Open reads the template's
 * XML stream into the controls through LoadTemplateFile, and Save rebuilds XML from the controls
 * in SaveTemplateFile and passes it to TTemplateHandler. Selecting a question copies its fields
 * into the editing controls, and Insert or Change copies them back. The list box entries hold the
 * item objects: Delete, ClearListboxObjects and Destroy free them. ShowDlg creates the form, calls
 * Init, shows it modally and frees it.
 */
namespace GenericCheckListEditorFormUnit
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;

  [Borland.Delphi.TUnitName("GenericCheckListEditorFormUnit")]
  public partial class TGenericCheckListEditorForm : TForm
  {
    public TEdit FileNameEdit;
    public TLabel FileNameLabel;
    public TButton OpenButton;
    public TButton SaveButton;
    public TButton NewButton;
    public TButton CloseButton;
    public TPageControl PageControl1;
    public TTabSheet MetadataTabSheet;
    public TTabSheet ItemsTabSheet;
    public TSaveDialog SaveDialog;
    public TOpenDialog OpenDialog;
    public TListBox QuestionListBox;
    public TBitBtn MoveUpBitBtn;
    public TBitBtn MoveDownBitBtn;
    public TButton DeleteButton;
    public TButton ChangeButton;
    public TButton InsertAfterButton;
    public TMemo QuestionMemo;
    public TLabel QuestionLabel;
    public TComboBox ColumnsComboBox;
    public TEdit HelpKeyWordEdit;
    public TMemo HelpTextMemo;
    public TEdit ConclusionCaptionEdit;
    public TEdit NoteCaptionEdit;
    public TLabel Label1;
    public TLabel ConclusionCaptionLabel;
    public TLabel NoteCaptionLabel;
    public TCheckBox MenuCheckBox;
    public TLabel Label2;
    public TCheckBox IsDefaultCheckBox;
    public TEdit VersionEdit;
    public TUpDown UpDown1;
    public TLabel Label3;
    public TEdit IdEdit;
    public TLabel IdLabel;
    public TLabel Label4;
    public TLabel Label5;
    public TButton GenerateNewIdButton;
    public TButton UseDefaultCaptionNoteButton;
    public TButton UseDefaultConclusionCaptionButton;
    public TButton DoNotUseNoteButton;
    public TButton DoNotUseConclusionButton;

    /// <summary>
    /// Owner-draw handler: menu items get a clBtnFace background unless selected, and every item's
    /// text is drawn 2 pixels in from the left edge.
    /// </summary>
    public void QuestionListBoxDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
    {
      TListBox control = (TListBox) Control;
      // An entry whose object is not a TCheckListItem yields null here and is drawn with the
      // canvas's current brush.
      TCheckListItem tagObject = this.QuestionListBox.Items.get_Objects(Index) as TCheckListItem;
      if (tagObject != null && tagObject.FIsMenu && (State & TOwnerDrawState.odSelected) == 0)
        control.Canvas.Brush.Color = Borland.Vcl.Units.Graphics.clBtnFace;
      control.Canvas.FillRect(Rect);
      control.Canvas.TextRect(Rect, Rect.Left + 2, Rect.Top, control.Items[Index]);
    }

    /// <summary>
    /// Exchange swaps string and object together, so text and item stay paired; the selection
    /// follows the moved item, e.g. index 3 becomes 2.
    /// </summary>
    public void MoveUpBitBtnClick(object Sender)
    {
      int itemIndex = this.QuestionListBox.ItemIndex;
      // No selection (-1) or already first (0) leaves the list unchanged.
      if (itemIndex <= 0)
        return;
      this.QuestionListBox.Items.Exchange(itemIndex, itemIndex - 1);
      this.QuestionListBox.ItemIndex = itemIndex - 1;
    }

    public void MoveDownBitBtnClick(object Sender)
    {
      int itemIndex = this.QuestionListBox.ItemIndex;
      // With Count 5, index 4 is last and nothing moves; -1 means no selection.
      if (itemIndex < 0 || itemIndex >= this.QuestionListBox.Count - 1)
        return;
      this.QuestionListBox.Items.Exchange(itemIndex, itemIndex + 1);
      this.QuestionListBox.ItemIndex = itemIndex + 1;
    }

    /// <summary>
    /// Loads the selected item's fields into the editing controls so that Change or Insert After
    /// can reuse them.
    /// </summary>
    public void QuestionListBoxClick(object Sender)
    {
      int itemIndex = this.QuestionListBox.ItemIndex;
      if (itemIndex < 0)
        return;
      TCheckListItem tagObject = this.QuestionListBox.Items.get_Objects(itemIndex) as TCheckListItem;
      if (tagObject == null)
        return;
      this.VersionEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(tagObject.FVersion);
      this.MenuCheckBox.Checked = tagObject.FIsMenu;
      this.IsDefaultCheckBox.Checked = tagObject.FDefault;
      this.QuestionMemo.Text = tagObject.FText;
    }

    public void InsertAfterButtonClick(object Sender)
    {
      int ItemIndex1;
      // The new item always gets a fresh GUID, never the selected item's id; StrToInt raises on
      // non-numeric version text before anything is inserted.
      TCheckListItem Object = new TCheckListItem(AuditBasicUnit.TAuditBasic.CreateGUID(false), Borland.Vcl.Units.SysUtils.StrToInt(this.VersionEdit.Text), this.IsDefaultCheckBox.Checked, this.QuestionMemo.Text, this.MenuCheckBox.Checked);
      ItemIndex1 = this.QuestionListBox.ItemIndex;
      // With no selection ItemIndex is -1, so the item goes to position 0; with item 2 selected it
      // lands at 3 and becomes selected.
      this.QuestionListBox.Items.InsertObject(ItemIndex1 + 1, Object.FText, Object);
      this.QuestionListBox.ItemIndex = ItemIndex1 + 1;
    }

    /// <summary>
    /// Updates the selected item in place, keeping its id, so it still writes the same id on save.
    /// </summary>
    public void ChangeButtonClick(object Sender)
    {
      int itemIndex = this.QuestionListBox.ItemIndex;
      if (itemIndex < 0)
        return;
      TCheckListItem tagObject = this.QuestionListBox.Items.get_Objects(itemIndex) as TCheckListItem;
      if (tagObject == null)
        return;
      // Version is parsed first, so invalid text raises before any field of the item changes.
      tagObject.FVersion = Borland.Vcl.Units.SysUtils.StrToInt(this.VersionEdit.Text);
      tagObject.FText = this.QuestionMemo.Text;
      tagObject.FIsMenu = this.MenuCheckBox.Checked;
      tagObject.FDefault = this.IsDefaultCheckBox.Checked;
      // Refreshes the displayed text to match the edited caption.
      this.QuestionListBox.Items[itemIndex] = tagObject.FText;
    }

    public void DeleteButtonClick(object Sender)
    {
      int itemIndex = this.QuestionListBox.ItemIndex;
      if (itemIndex < 0)
        return;
      // The item object is freed before its entry is removed, since the reference is gone once the
      // entry is deleted.
      Borland.Delphi.TObjectHelper.Free(this.QuestionListBox.Items.get_Objects(itemIndex));
      this.QuestionListBox.Items.Delete(itemIndex);
    }

    public void OpenButtonClick(object Sender)
    {
      this.PageControl1.ActivePage = this.MetadataTabSheet;
      this.OpenDialog.DefaultExt = "xcl";
      this.OpenDialog.InitialDir = Borland.Vcl.Units.SysUtils.ExtractFilePath(Forms.Application.ExeName);
      // The template is loaded only when the user confirms the dialog.
      if (this.OpenDialog.@Execute())
        this.LoadTemplateFile(this.OpenDialog.@FileName);
      this.FileNameEdit.Text = Borland.Vcl.Units.SysUtils.ExtractFileName(this.OpenDialog.@FileName);
      // The page control is enabled here or by New.
      this.PageControl1.Enabled = true;
    }

    public void SaveButtonClick(object Sender)
    {
      this.SaveDialog.DefaultExt = "xcl";
      // Saving starts in the "Customer" subfolder of the program folder, while Open starts in the
      // program folder itself.
      this.SaveDialog.InitialDir = Borland.Vcl.Units.SysUtils.ExtractFilePath(Forms.Application.ExeName) + "Customer";
      // Prefills the dialog with the name shown in FileNameEdit.
      this.SaveDialog.@FileName = this.FileNameEdit.Text;
      if (this.SaveDialog.@Execute())
        this.SaveTemplateFile(this.SaveDialog.@FileName);
      this.FileNameEdit.Text = Borland.Vcl.Units.SysUtils.ExtractFileName(this.SaveDialog.@FileName);
    }

    /// <summary>
    /// Resets every field for a new template: a new GUID id, default captions, first column style,
    /// an emptied question list with its objects freed, and item defaults of version 1, not a menu,
    /// default on.
    /// </summary>
    public void NewButtonClick(object Sender)
    {
      this.PageControl1.ActivePage = this.MetadataTabSheet;
      this.FileNameEdit.Text = "";
      this.IdEdit.Text = AuditBasicUnit.TAuditBasic.CreateGUID(false);
      this.HelpTextMemo.Text = "";
      this.HelpKeyWordEdit.Text = "";
      this.NoteCaptionEdit.Text = this.GetDefaultNoteCaption();
      this.ConclusionCaptionEdit.Text = this.GetDefaultConclusionCaption();
      this.ColumnsComboBox.ItemIndex = 0;
      this.ClearListboxObjects();
      this.VersionEdit.Text = "1";
      this.MenuCheckBox.Checked = false;
      this.IsDefaultCheckBox.Checked = true;
      this.QuestionMemo.Text = "";
      this.PageControl1.Enabled = true;
    }

    /// <summary>
    /// An empty caption leaves the note field out of use; the default can be restored with
    /// UseDefaultCaptionNoteButton.
    /// </summary>
    public void DoNotUseNoteButtonClick(object Sender) => this.NoteCaptionEdit.Text = Borland.Vcl.Units.SysUtils.EmptyStr;

    public void DoNotUseConclusionButtonClick(object Sender) => this.ConclusionCaptionEdit.Text = Borland.Vcl.Units.SysUtils.EmptyStr;

    public void UseDefaultCaptionNoteButtonClick(object Sender) => this.NoteCaptionEdit.Text = this.GetDefaultNoteCaption();

    public void UseDefaultConclusionCaptionButtonClick(object Sender) => this.ConclusionCaptionEdit.Text = this.GetDefaultConclusionCaption();

    public void GenerateNewIdButtonClick(object Sender) => this.IdEdit.Text = AuditBasicUnit.TAuditBasic.CreateGUID(false);

    /// <summary>
    /// Writes a "checklist" root holding a "metadata" element and a "list" element with one "item"
    /// per entry in list order, then hands the serialised stream to TTemplateHandler.SaveTemplate
    /// with a metadata record of app version, current time and checklist type.
    /// </summary>
    internal void SaveTemplateFile([In] string TemplateName)
    {
      TemplatesUnit.TTemplateMetaDataRec FileMetaData;
      FileMetaData.AppVersion = AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Internal.ToString();
      FileMetaData.Name = "";
      FileMetaData.CreationDate = Borland.Vcl.Units.SysUtils.Now();
      FileMetaData.LawOfTemplate = "";
      FileMetaData.TemplateType = TemplatesUnit.TTemplate.tpCheckList;
      FileMetaData.Description = "";
      TStream MemoryStream = new TMemoryStream();
      IXMLDocument XMLDocument = new TXMLDocument(null);
      XMLDocument.SetOptions(default(TXMLDocOptions));
      XMLDocument.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
      XMLDocument.SetActive(true);
      // The document is written with ISO-8859-1 encoding.
      XMLDocument.SetEncoding("ISO-8859-1");
      XMLDocument.SetDocumentElement(XMLDocument.CreateElement("checklist", ""));
      IXMLNode ChildNode1 = XMLDocument.GetDocumentElement().AddChild("metadata", -1);
      ChildNode1.AddChild("id", -1).SetText(this.IdEdit.Text);
      ChildNode1.AddChild("help-text", -1).SetText(this.HelpTextMemo.Text);
      ChildNode1.AddChild("help-keyword", -1).SetText(this.HelpKeyWordEdit.Text);
      ChildNode1.AddChild("note-caption", -1).SetText(this.NoteCaptionEdit.Text);
      ChildNode1.AddChild("conclusion-caption", -1).SetText(this.ConclusionCaptionEdit.Text);
      // The combo box index is stored as a token that StringToColumns maps back when loading.
      ChildNode1.AddChild("columns", -1).SetText(TGenericCheckListEditorForm.ColumnsToString(this.ColumnsComboBox.ItemIndex));
      IXMLNode ChildNode2 = XMLDocument.GetDocumentElement().AddChild("list", -1);
      int num1 = 0;
      int num2 = this.QuestionListBox.Count - 1;
      int index = num1;
      // With an empty list num2 is -1 and no item elements are written.
      if (num2 >= index)
      {
        int num3 = num2 + 1;
        do
        {
          // Every entry is expected to hold a TCheckListItem, since its fields are read without a
          // null check.
          TCheckListItem tagObject = this.QuestionListBox.Items.get_Objects(index) as TCheckListItem;
          IXMLNode child = ChildNode2.AddChild("item", -1);
          child.AddChild("id", -1).SetText(tagObject.FId);
          // Booleans are stored as "t"/"f"; LoadTemplateFile reads them back with different
          // defaults.
          child.AddChild("default", -1).SetText(StrUtils.IfThen(tagObject.FDefault, "t", "f"));
          child.AddChild("ver", -1).SetText(Borland.Vcl.Units.SysUtils.IntToStr(tagObject.FVersion));
          child.AddChild("menu", -1).SetText(StrUtils.IfThen(tagObject.FIsMenu, "t", "f"));
          child.AddChild("caption", -1).SetText(tagObject.FText);
          ++index;
        }
        while (index != num3);
      }
      XMLDocument.SaveToStream(MemoryStream);
      TemplatesUnit.TTemplateHandler.SaveTemplate(TemplatesUnit.TTemplateHandler.TemplateKind.CheckList, TemplateName, FileMetaData, MemoryStream);
    }

    /// <summary>
    /// Clears the list first, so an empty name or a missing stream leaves an empty list while the
    /// metadata fields keep their old values.
    /// </summary>
    internal void LoadTemplateFile([In] string TemplateName)
    {
      this.ClearListboxObjects();
      string tpl = TemplateName;
      if (string.IsNullOrEmpty(tpl))
        return;
      TStream dataStreamFromFile = TemplatesUnit.TTemplateHandler.GetDataStreamFromFile(TemplatesUnit.TTemplateHandler.TemplateKind.CheckList, tpl);
      if (dataStreamFromFile == null)
        return;
      try
      {
        IXMLDocument IXMLDocument = new TXMLDocument(null);
        IXMLDocument.SetOptions(default(TXMLDocOptions));
        IXMLDocument.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
        // xetUnknown lets the parser take the encoding from the document itself.
        IXMLDocument.LoadFromStream(dataStreamFromFile, TXMLEncodingType.xetUnknown);
        if (IXMLDocument.GetDocumentElement() == null)
          return;
        // A missing metadata element gives null, and ReadNodeText then returns "" for every field.
        IXMLNode childNode1 = IXMLDocument.GetDocumentElement().GetChildNodes().FindNode("metadata", "");
        this.IdEdit.Text = TGenericCheckListEditorForm.ReadNodeText(childNode1, "id");
        this.HelpTextMemo.Text = TGenericCheckListEditorForm.ReadNodeText(childNode1, "help-text");
        this.HelpKeyWordEdit.Text = TGenericCheckListEditorForm.ReadNodeText(childNode1, "help-keyword");
        this.NoteCaptionEdit.Text = TGenericCheckListEditorForm.ReadNodeText(childNode1, "note-caption");
        this.ConclusionCaptionEdit.Text = TGenericCheckListEditorForm.ReadNodeText(childNode1, "conclusion-caption");
        // An unknown or missing columns token falls back to index 0.
        this.ColumnsComboBox.ItemIndex = TGenericCheckListEditorForm.StringToColumns(TGenericCheckListEditorForm.ReadNodeText(childNode1, "columns"));
        IXMLNode childNode2 = IXMLDocument.GetDocumentElement().GetChildNodes().FindNode("list", "");
        IXMLNode First = childNode2.GetChildNodes().First();
        if (First == null)
          return;
        do
        {
          // Only "item" elements become questions; other children, such as whitespace nodes kept
          // by poPreserveWhiteSpace, are skipped.
          if (First.GetLocalName() == "item")
          {
            string itemId = TGenericCheckListEditorForm.ReadNodeText(First, "id");
            // A missing or non-numeric version becomes 1.
            int version = Borland.Vcl.Units.SysUtils.StrToIntDef(TGenericCheckListEditorForm.ReadNodeText(First, "ver"), 1);
            // Default is true unless the text is exactly "f", while menu is true only for exactly
            // "t", so a missing default means on and a missing menu means off.
            int fdefault = TGenericCheckListEditorForm.ReadNodeText(First, "default") != "f" ? 1 : 0;
            int IsMenu = TGenericCheckListEditorForm.ReadNodeText(First, "menu") == "t" ? 1 : 0;
            string caption = TGenericCheckListEditorForm.ReadNodeText(First, "caption");
            this.QuestionListBox.Items.AddObject(caption, new TCheckListItem(itemId, version, fdefault != 0, caption, IsMenu != 0));
          }
          First = First.NextSibling();
        }
        while (First != null);
      }
      finally
      {
        // The stream is freed on every path, including the early returns inside the try block.
        dataStreamFromFile.Free();
      }
    }

    /// <summary>
    /// Frees each entry's object, then clears the strings, so no item object remains once the list
    /// is empty.
    /// </summary>
    internal void ClearListboxObjects()
    {
      int num1 = 0;
      int num2 = this.QuestionListBox.Count - 1;
      int index = num1;
      if (num2 >= index)
      {
        int num3 = num2 + 1;
        do
        {
          Borland.Delphi.TObjectHelper.Free(this.QuestionListBox.Items.get_Objects(index));
          ++index;
        }
        while (index != num3);
      }
      this.QuestionListBox.Clear();
    }

    internal void Init()
    {
      // FileNameEdit is given the disabled colour to show that it only displays the current file
      // name.
      this.FileNameEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.ColorStyleId.Default);
      this.PageControl1.ActivePage = this.MetadataTabSheet;
    }

    /// <summary>
    /// Used by New and by the Use-default buttons.
    /// </summary>
    internal string GetDefaultNoteCaption() => "Sammanfattning";

    internal string GetDefaultConclusionCaption() => "Slutsats";

    [Borland.Delphi.TMethod(4u)]
    public static void ShowDlg(TGenericCheckListEditorForm.ShowDialogContext Self)
    {
      // The form has no owner, so the finally block below is what frees it, even if ShowModal
      // raises.
      TGenericCheckListEditorForm genericCheckListEditorForm = new TGenericCheckListEditorForm(null);
      try
      {
        genericCheckListEditorForm.Init();
        genericCheckListEditorForm.@ShowModal();
      }
      finally
      {
        genericCheckListEditorForm.Free();
      }
    }

    public override void Destroy()
    {
      // Disposed_ makes Destroy run once; later calls return at once.
      if (this.Disposed_)
        return;
      // Item objects are freed while the list box still exists, before the base destructor tears
      // down the controls.
      this.ClearListboxObjects();
      base.Destroy();
      this.Disposed_ = true;
    }

    public TGenericCheckListEditorForm(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
    }

    /// <summary>
    /// Maps the combo index to a file token; any index outside 0..2, such as -1 for no selection,
    /// is saved as "YesNo".
    /// </summary>
    private static string ColumnsToString(int Index)
    {
      switch (Index)
      {
        case 0:
          return "YesNo";
        case 1:
          return "YesNoNa";
        case 2:
          return "CheckedNa";
        default:
          return "YesNo";
      }
    }

    /// <summary>
    /// Returns "" when the parent is null or the named child is missing; otherwise the node text
    /// passed through FilterCrLf in Filter mode.
    /// </summary>
    private static string ReadNodeText(IXMLNode ParentNode, [In] string NodeName)
    {
      string result = "";
      if (ParentNode != null)
      {
        IXMLNode node = ParentNode.GetChildNodes().FindNode(NodeName, "");
        if (node != null)
          result = MvModelUnit.TXml.FilterCrLf(MvModelUnit.TXml.TCrLfFilterMode.Filter, node.GetText());
      }
      return result;
    }

    /// <summary>
    /// Case-insensitive inverse of ColumnsToString: "yesnona" gives 1, and any unrecognised text
    /// gives 0.
    /// </summary>
    private static int StringToColumns(string ColumnsStr)
    {
      if (Borland.Vcl.Units.SysUtils.SameText(ColumnsStr, "YesNo"))
        return 0;
      if (Borland.Vcl.Units.SysUtils.SameText(ColumnsStr, "YesNoNa"))
        return 1;
      return Borland.Vcl.Units.SysUtils.SameText(ColumnsStr, "CheckedNa") ? 2 : 0;
    }
  }
}
