/*
 * Lets the user pick a document code from a tree built out of the content manager's flat,
 * level-ordered entry list. A search rebuilds the tree through GetCodes, which walks the list by
 * index and recurses into each menu entry. It keeps documents whose code or text contains the
 * search text, ignoring case, and removes menus left with nothing kept below them. Selecting a
 * node stores its code in the static DocCode and toggles the Create and Info buttons.
 * CreateNewDocumentSearchForm shows the form modally and returns DocCode only when the dialog
 * closes with OK.
 */
using System.ComponentModel;
using Borland.Vcl;

namespace ContentManagerSearchFormUnit
{
public partial class TContentManagerSearchForm : TForm
{
	public TButton BtnCancel;
	public TButton BtnHelp;
	public TLabel Label1;
	public TEdit SearchEdit;
	public TButton BtnSearch;
	public TSpeedButton SpeedButton1;
	public TButton BtnCreate;
	public TButton BtnInfo;
	public TLabel Label2;
	public TTreeView TreeView;
	public TImageList ImageList;
	/// <summary>
	/// Static, so it outlives the form instance; set on selection and read by
	/// CreateNewDocumentSearchForm after the modal form closes.
	/// </summary>
	internal static string DocCode;
	/// <summary>
	/// Tracks whether the one-time whole-tree invalidate has run since the form was last shown.
	/// </summary>
	internal bool FInv;
public void BtnSearchClick(object Sender)
{
	TreeView.Items.Clear();
	BtnCreate.Enabled = false;
	// Empty search text passes FoundMenu as true, so no entry is filtered out.
	GetCodes(null, string.IsNullOrEmpty(SearchEdit.Text), -1, 0);
	if ((TreeView.Items.Count <= 0))
		BtnCreate.Enabled = false;
	BtnInfo.Enabled = false;
	TreeView.FullExpand();
}
public void ListBoxDblClick(object Sender)
{
	if ((TreeView.Selected != null))
	{
		ContentManagerUnit.TFileObj FileObj = TreeView.Selected.Data as ContentManagerUnit.TFileObj;
		// Only valid documents with a code close the dialog; other double-clicks do nothing.
		if (!string.IsNullOrEmpty(FileObj.Code) && FileObj.ValidDoc)
		{
			DocCode = FileObj.Code;
			ModalResult = TModalResult.mrOk;
		}
	}
}
public void BtnCreateClick(object Sender)
{
	if (!string.IsNullOrEmpty(DocCode))
		ModalResult = TModalResult.mrOk;
}
public void BtnNewClick(object Sender)
{
	SearchEdit.Clear();
	TreeView.Items.Clear();
	BtnCreate.Enabled = false;
}
public void BtnInfoClick(object Sender)
{
	// Uses the last stored DocCode, which TreeViewChange also sets for invalid entries that have a
	// code.
	QueryGuideUtils.THelpUtils.InfoDocument(true, ContentManagerUnit.TContentManager.GetInstance().HelpContext(DocCode));
}
public void FormDestroy(object Sender)
{
	TreeView.Items.Clear();
}
public void BtnHelpClick(object Sender)
{
	QueryGuideUtils.THelpUtils.ShowParentHelp(BtnHelp);
}
public void TreeViewDeletion(object Sender, TTreeNode Node)
{
	// Drops only the reference; the TFileObj itself is not freed here.
	Node.Data = null;
}
public void TreeViewCustomDrawItem(TCustomTreeView Sender, TTreeNode Node, TCustomDrawState State, ref bool DefaultDraw)
{
	Node.StateIndex = GetNodeStateIndex(Node);
	// The invalidate requests a repaint, which picks up the state indexes assigned during this
	// first paint.
	if (!FInv)
	{
		TreeView.Invalidate();
		FInv = true;
	}
	if ((Node != null))
	{
		ContentManagerUnit.TFileObj FileObj = Node.Data as ContentManagerUnit.TFileObj;
		// Selected items keep the default highlight colors; others are black when valid and gray
		// when not.
		if ((State & TCustomDrawState.cdsSelected) == 0)
		{
			if (FileObj.ValidDoc)
			{
				TreeView.Canvas.Font.Color = TColor.clBlack;
			}
			else
			{
				TreeView.Canvas.Font.Color = TColor.clGray;
			}
		}
	}
	DefaultDraw = true;
}
public void FormShow(object Sender)
{
	FInv = false;
}
public void TreeViewChange(object Sender, TTreeNode Node)
{
	if ((TreeView.Selected != null))
	{
		ContentManagerUnit.TFileObj FileObj = TreeView.Selected.Data as ContentManagerUnit.TFileObj;
		if (!string.IsNullOrEmpty(FileObj.Code) && FileObj.ValidDoc)
		{
			BtnCreate.Enabled = true;
			BtnInfo.Enabled = true;
			DocCode = FileObj.Code;
		}
		else
		{
			// Invalid or code-less entries cannot be created; an invalid entry with a code still
			// becomes DocCode, and Info keeps its previous state.
			BtnCreate.Enabled = false;
			if (!string.IsNullOrEmpty(FileObj.Code))
				DocCode = FileObj.Code;
			else
				BtnInfo.Enabled = false;
		}
	}
}
/// <summary>
/// Leaf menu with a help context gives 10, expanded menu 2, collapsed menu 4, document with
/// children 8, leaf document 6; all but 10 add 1 when not a valid document, so a collapsed invalid
/// menu gives 5.
/// </summary>
internal int GetNodeStateIndex(TTreeNode Node)
{
	ContentManagerUnit.TFileObj FileObj = Node.Data as ContentManagerUnit.TFileObj;
	int StateIndex;
	if (((Node.Count == 0) && FileObj.IsMenu && !string.IsNullOrEmpty(FileObj.HelpContext)))
		StateIndex = 10;
	else
	{
		if (FileObj.IsMenu)
		{
			if (Node.Expanded)
				StateIndex = 2;
			else
				StateIndex = 4;
		}
		else if ((Node.Count > 0))
			StateIndex = 8;
		else
			StateIndex = 6;
		if (!FileObj.ValidDoc)
			StateIndex += 1;
	}
	return StateIndex;
}
/// <summary>
/// Loops while the entry's level exceeds Level + 1, so the top call (Level -1) takes level 1 and
/// deeper and each nested call one level deeper. Returns true when anything below was kept, or at
/// once when nothing is filtered.
/// </summary>
public bool GetCodes(TTreeNode ParentNode, bool FoundMenu, int Level, int ListIndex)
{
	bool Success = IncludeAll(this, FoundMenu);
	while ((ListIndex < ContentManagerUnit.TContentManager.GetInstance().ListIndexCount) && (Level < CheckLevelLimit(ListIndex)))
	{
		ContentManagerUnit.TFileObj FileObj = ContentManagerUnit.TContentManager.GetInstance().get_ListIndex(ListIndex);
		TListRow Row = TListRowEx(ListIndex);
		switch (Row)
		{
		case TListRow.lrDocument:
			if (IncludeNode(this, FoundMenu, FileObj))
			{
				InsertNode(this, ParentNode, ListIndex);
				Success = true;
			}
			ListIndex += 1;
			break;
		case TListRow.lrMenu:
			// Inserted before recursing so it can serve as parent; since the tree fills in list
			// order, it is the last tree item when MenuContainsDocuments and the deletion look it
			// up.
			InsertNode(this, ParentNode, ListIndex);
			int MenuIndex = ListIndex;
			if ((ListIndex < ContentManagerUnit.TContentManager.GetInstance().ListIndexCount - 1))
			{
				ListIndex += 1;
				if (!MenuContainsDocuments(this, FoundMenu, FileObj, Level, ListIndex))
				{
					TTreeNode DeleteNode = TreeView.Items[TreeView.Items.Count - 1];
					TreeView.Items.Delete(DeleteNode);
				}
				else
					Success = true;
				// Skips entries deeper than the menu that the recursive call left unconsumed.
				while ((ListIndex < ContentManagerUnit.TContentManager.GetInstance().ListIndexCount) && (CheckLevelLimit(MenuIndex) < CheckLevelLimit(ListIndex)))
				{
					ListIndex += 1;
				}
			}
			else
			{
				// A menu that is the last entry stays in the tree with no children.
				ListIndex += 1;
			}
			break;
		case TListRow.lrEmpty:
			ListIndex += 1;
			break;
		default:
			ListIndex += 1;
			break;
		}
	}
	return Success;
}
public override void Destroy()
{
	// Disposed_ makes a repeated Destroy do nothing.
	if (!Disposed_)
	{
		base.Destroy();
		Disposed_ = true;
	}
}
}

public partial class TContentManagerSearchForm
{
	public static string CreateNewDocumentSearchForm()
	{
		// Cleared so a value from an earlier showing cannot let BtnCreateClick close with OK.
		DocCode = "";
		TContentManagerSearchForm Form;
		bool Accepted;
		string Result = "";
		Form = new TContentManagerSearchForm(null);
		try {
			Form.BtnCreate.Enabled = false;
			Form.BtnInfo.Enabled = false;
			
			Accepted = Form.ShowModal() == (int)TModalResult.mrOk;
			
			if (Accepted)
			Result = DocCode;
		} finally {Form.Free();}
		return Result;
	}
	public TContentManagerSearchForm(Component AOwner)
	 : base(AOwner)
	{
	}
	static void InsertNode(TContentManagerSearchForm Self, TTreeNode ParentNode, int Index)
	{
		ContentManagerUnit.TFileObj FileObj = ContentManagerUnit.TContentManager.GetInstance().get_ListIndex(Index);
		if (!string.IsNullOrEmpty(FileObj.Code))
		{
			// The caption is code, a space, then text; the FileObj becomes node data for the
			// drawing and selection handlers.
			Self.TreeView.Items.AddChildObject(ParentNode, FileObj.Code + " " + FileObj.Text, FileObj);
		}
		else
			Self.TreeView.Items.AddChildObject(ParentNode, FileObj.Code + " " + FileObj.Text, FileObj);
	}
	static TListRow TListRowEx(int Index)
	{
		ContentManagerUnit.TFileObj FileObj = ContentManagerUnit.TContentManager.GetInstance().get_ListIndex(Index);
		TListRow Row;
		// An entry is a menu when it has no code or the next entry is deeper; the last entry is a
		// menu only when its code is empty.
		if (string.IsNullOrEmpty(FileObj.Code) || ((ContentManagerUnit.TContentManager.GetInstance().ListIndexCount - 1 > Index) && FileObj.Level < ContentManagerUnit.TContentManager.GetInstance().get_ListIndex(Index + 1).Level))
		{
			Row = TListRow.lrMenu;
		}
		else
			Row = TListRow.lrDocument;
		return Row;
	}
	static int CheckLevelLimit(int Index)
	{
		ContentManagerUnit.TFileObj FileObj = ContentManagerUnit.TContentManager.GetInstance().get_ListIndex(Index);
		// An entry of level 3 gives 2, so GetCodes takes it only in calls whose Level is below 2.
		return FileObj.Level - 1;
	}
	static bool IncludeAll(TContentManagerSearchForm Self, bool FoundMenu)
	{
		bool Result;
		if ((!FoundMenu && !string.IsNullOrEmpty(Self.SearchEdit.Text)))
		{
			Result = false;
		}
		else
			Result = true;
		return Result;
	}
	static bool IncludeNode(TContentManagerSearchForm Self, bool FoundMenu, ContentManagerUnit.TFileObj FileObj)
	{
		bool Result;
		// Pos returns 0 when not found, so a document is dropped only when filtering is on and
		// neither its code nor its text contains the search text.
		if ((!FoundMenu && !string.IsNullOrEmpty(Self.SearchEdit.Text) && Borland.Delphi.Units.System.Pos(Borland.Vcl.Units.SysUtils.AnsiLowerCase(Self.SearchEdit.Text), Borland.Vcl.Units.SysUtils.AnsiLowerCase(FileObj.Code)) == 0 && Borland.Delphi.Units.System.Pos(Borland.Vcl.Units.SysUtils.AnsiLowerCase(Self.SearchEdit.Text), Borland.Vcl.Units.SysUtils.AnsiLowerCase(FileObj.Text)) == 0))
		{
			Result = false;
		}
		else
			Result = true;
		return Result;
	}
	static bool MenuContainsDocuments(TContentManagerSearchForm Self, bool FoundMenu, ContentManagerUnit.TFileObj FileObj, int Level, int ListIndex)
	{
		TTreeNode LastNode = Self.TreeView.Items[Self.TreeView.Items.Count - 1];
		bool MenuFound;
		// A menu whose text matches passes FoundMenu as true, so every document under it is kept;
		// the menu's code is not searched.
		if (!FoundMenu && (!FileObj.IsMenu || Borland.Delphi.Units.System.Pos(Borland.Vcl.Units.SysUtils.AnsiLowerCase(Self.SearchEdit.Text), Borland.Vcl.Units.SysUtils.AnsiLowerCase(FileObj.Text)) == 0))
		{
			MenuFound = false;
		}
		else
			MenuFound = true;
		return Self.GetCodes(LastNode, MenuFound, Level + 1, ListIndex);
	}
}
}
