/*
 * Shows a query overview as a two-level tree of pages and their fields, loaded by Init from a
 * stream fetched by document id. LoadDC reads the stream line by line: each "P:" line adds a
 * top-level page node and each "F:" line adds a child under the most recent page, with a TNodeInfo
 * holding the page and field numbers. Double-click and the popup menu pass the selected node's
 * numbers to the OnGotoPage handler. Print flattens the tree into indented text for the OnPrint
 * handler. SelectPage does the reverse, finding a node from page and field numbers.
 * TreeViewDeletion frees each node's TNodeInfo.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace QueryOverviewFrameUnit
{
  // OnGotoPage is triggered when this component wants the page to be displayed.
  public delegate void TQueryOverviewOnGotoPage(int PageNumber, int FieldNumber);

  // OnPrint is triggered with the information to be printed
  public delegate void TQueryOverviewOnPrint(TStringList slContent, string DocId);

  // Frame to display the DC query overview. Add the frame to the form and use
  // the Init method to display the overview.
  [TUnitName("QueryOverviewFrameUnit")]
  public class TQueryOverviewFrame : TFrame
  {
    // Delf-type components automatically created from the DFM file

    public TTreeView TreeView;
    public TPanel TopPanel;
    public TToolBar ToolBar;
    public TToolButton PrintToolButton, ToolButton3, FullExpandToolButton,
      FullCollapseToolButton;
    public TPopupMenu PopupMenu;
    public TMenuItem GotoMenu, N1, PrintMenu;
    public TImageList TreeViewImageList, ToolbarImageList;

    // class methods

    public void FullCollapseToolButtonClick(object Sender)
    {
      TreeView.FullCollapse();
    }

    public void FullExpandToolButtonClick(object Sender)
    {
      TreeView.FullExpand();
    }

    public void PrintToolButtonClick(object Sender)
    {
      Print();
    }

    public void TreeViewDblClick(object Sender)
    {
      GotoSelectedPage();
    }

    public void TreeViewDeletion(object Sender, TTreeNode Node)
    {
      // Every node gets a TNodeInfo in LoadDC, so this releases it as the node is removed.
      if (Node.Data != null)
      {
        (Node.Data as TNodeInfo).Free();
      }
    }

    public void TreeViewMouseDown(object Sender, TMouseButton Button,
      TShiftState Shift, int X, int Y)
    {
      if (Button == TMouseButton.@mbRight)
      {
        // Right-clicking first selects the node under the cursor, so the menu's Goto acts on that
        // node; clicking empty space sets the selection to null.
        TreeView.Selected = TreeView.GetNodeAt(X, Y);
        TPoint Pos = new TPoint();
        Pos.X = X;
        Pos.Y = Y;
        // Popup needs screen coordinates, so the mouse position is converted first.
        Pos = ClientToScreen(Pos);
        PopupMenu.Popup(Pos.X, Pos.Y);
      }
    }

    public void GotoMenuClick(object Sender)
    {
      GotoSelectedPage();
    }

    public void PrintMenuClick(object Sender)
    {
      Print();
    }

    // local methods

    internal enum TToken : byte
    {
      PageToken,
      FieldToken,
      ErrorToken
    }

    internal string FDocId, FQueryFileName;
    internal TQueryOverviewOnGotoPage FOnGotoPage;
    internal TQueryOverviewOnPrint FOnPrint;
    /// <summary>
    /// Parent for the "F:" lines that follow a "P:" line; reset to null by Init before each load.
    /// </summary>
    internal TTreeNode LastCreatedNode;
    internal int TreeLevel;

    // goto page selected in the treeview
    internal void GotoSelectedPage()
    {
      TTreeNode Node = TreeView.Selected;
      if (Node != null)
      {
        // For a page node FieldNumber is -1, so the handler is called as (page, -1).
        TNodeInfo NodeInfo = Node.Data as TNodeInfo;
        if (get_OnGotoPage() != null)
        {
          get_OnGotoPage()(NodeInfo.PageNumber, NodeInfo.FieldNumber);
        }
      }
    }

    // Load a DC Query Overview file.
    internal void LoadDC()
    {
      // The stream and the list are freed in nested finally blocks, so both are released even when
      // parsing throws.
      TStream StreamDCQO = DelfPackageDataUnit.TDelfPackageData.GetInstance().
        GetDQQStream(FDocId);
      try
      {
        if ((StreamDCQO == null) || (StreamDCQO.Size == 0))
        {
          return;
        }
        TStringList List = new TStringList();
        try
        {
          string S;
          int i, Page = 0;
          StreamDCQO.Position = 0;
          List.LoadFromStream(StreamDCQO);
          // Any line that starts with neither "P:" nor "F:", including an empty line, throws and
          // stops loading; nodes added before that line stay in the tree.
          for (i = 0; i <= List.Count - 1; i++)
          {
            S = List[i];
            switch (GetToken(S))
            {
              // acceptable tokens:
              // P:PageNumber:Description
              // F:FieldNumber:Description
              case TToken.PageToken:
                // Page is kept after this case, so later "F:" lines are tagged with the last page
                // number read.
                Page = GetNumber(S);
                S = GetRest(S);
                // Lines with an empty description add no node; for a page line the number still
                // becomes the current Page.
                if (!string.IsNullOrEmpty(S))
                {
                  LastCreatedNode = TreeView.Items.AddObject(null, S,
                    new TNodeInfo(Page, -1));
                  LastCreatedNode.ImageIndex = 0;
                  LastCreatedNode.SelectedIndex = LastCreatedNode.ImageIndex;
                }
                break;
              case TToken.FieldToken:
                int Field2 = GetNumber(S);
                S = GetRest(S);
                if (!string.IsNullOrEmpty(S))
                {
                  TTreeNode Node = TreeView.Items.AddChildObject(
                    LastCreatedNode, S, new TNodeInfo(Page, Field2));
                  Node.ImageIndex = 1;
                  Node.SelectedIndex = Node.ImageIndex;
                }
                break;
              default:
                throw new Exception("Error parsing DC query overview file.");
            }
          }
        }
        finally
        {
          List.Free();
        }
      }
      finally
      {
        StreamDCQO.Free();
      }
    }

    internal static TToken GetToken([In] string Line)
    {
      TToken Result;
      string Str = Borland.Delphi.Units.System.Copy(Line, 0, 2);
      if (Str == "F:")
      {
        Result = TToken.FieldToken;
      }
      else if (Str == "P:")
      {
        Result = TToken.PageToken;
      }
      else
      {
        Result = TToken.ErrorToken;
      }
      return Result;
    }

    internal static int GetNumber([In] string Line)
    {
      int Result;
      int P;
      // Drops the two-character prefix, reads up to the next colon and converts it with a default
      // of 0; for "P:3:Address" the rest is "3:Address", the colon is at 2 and the result is 3.
      string Str = Borland.Delphi.Units.System.Copy(Line, 3, (Line != null ?
        Line.Length : 0) - 2);
      P = Borland.Delphi.Units.System.Pos(":", Str);
      Str = Borland.Delphi.Units.System.Copy(Str, 0, P - 1);
      Result = SysUtils.StrToIntDef(Str, 0);
      return Result;
    }

    internal static string GetRest([In] string Line)
    {
      string Result;
      int P;
      // Returns the trimmed text after the number's colon; for "F:12: Street " the rest is "12:
      // Street ", the colon is at 3 and the result is "Street".
      string Str = Borland.Delphi.Units.System.Copy(Line, 3, (Line != null ?
        Line.Length : 0) - 2);
      P = Borland.Delphi.Units.System.Pos(":", Str);
      Result = SysUtils.Trim(Borland.Delphi.Units.System.Copy(Str, P + 1,
        (Str != null ? Str.Length : 0) - P));
      return Result;
    }

    // Destroys Frame.
    public override void Destroy()
    {
      if (!Disposed_)
      {
        // Clears the nodes while the frame still exists so each deletion runs TreeViewDeletion and
        // frees its TNodeInfo; the Disposed_ flag keeps a second call from doing this again.
        TreeView.Items.Clear();
        base.Destroy();
        Disposed_ = true;
      }
    }

    // Initialize the frame.
    // Parameters:
    // aDocId - the DocId to load the overview.
    public void Init(string aDocId)
    {
      FDocId = aDocId;
      TreeLevel = 0;
      // Old nodes are cleared before loading so a repeated Init replaces the tree instead of
      // adding to it.
      TreeView.Items.Clear();
      LastCreatedNode = null;
      // by default assume DC Query Overview file
      TreeView.Items.BeginUpdate();
      try
      {
        LoadDC();
        TreeView.FullExpand();
      }
      finally
      {
        // EndUpdate runs in finally so the tree view repaints again even when LoadDC throws.
        TreeView.Items.EndUpdate();
      }
      if (TreeView.Items.Count > 0)
      {
        TreeView.Items[0].Selected = true;
      }
    }

    // Calls the print function (i.e. the OnPrint event handler).
    public void Print()
    {
      TTreeNode Node;
      int i;
      TStringList SL = new TStringList();
      try
      {
        // Items are in tree order, so each page line is followed by its field lines indented four
        // spaces, e.g. "Page 1", "    Name".
        for (i = 0; i <= TreeView.Items.Count - 1; i++)
        {
          Node = TreeView.Items[i];
          if (Node.Level == 1)
          {
            SL.Add("    " + Node.Text);
          }
          else
          {
            SL.Add(Node.Text);
          }
        }
        if (get_OnPrint() != null)
        {
          get_OnPrint()(SL, FDocId);
        }
      }
      finally
      {
        // The list is freed right after the handler returns, so the handler must copy anything it
        // needs to keep.
        SL.Free();
      }
    }

    // Selects PageNumber from the node list and optionally the FieldNumber
    // node on that page.
    // If FieldNumber = 0, PageNumber is selected, otherwise the FieldNumber
    // on the PageNumber page is selected. If the FieldNumber is not found on
    // the selected page then the PageNumber page is selected.
    public void SelectPage(int PageNumber, int FieldNumber)
    {
      int i;
      bool WantField;
      bool FieldFound = false;
      TTreeNode FirstRightPage;
      FirstRightPage = null;
      // Page nodes carry FieldNumber -1 and field numbers of zero or below are treated as "page
      // only"; every node is expected to have a TNodeInfo.
      WantField = FieldNumber > 0;
      for (i = 0; i <= TreeView.Items.Count - 1; i++)
      {
        if ((TreeView.Items[i].Data as TNodeInfo).PageNumber == PageNumber)
        {
          if (WantField)
          {
            if (FirstRightPage == null)
            {
              // Remembers the first node with the page number as the fallback; with the tree built
              // by LoadDC this is the page node, since it comes before its fields.
              FirstRightPage = TreeView.Items[i];
            }
            if ((TreeView.Items[i].Data as TNodeInfo).FieldNumber ==
              FieldNumber)
            {
              FieldFound = true;
              TreeView.Items[i].Selected = true;
              break;
            }
          }
          else
          {
            TreeView.Items[i].Selected = true;
            break;
          }
        }
      }
      // Example: SelectPage(2, 7) where page 2 has no field 7 selects the first page-2 node; if
      // page 2 is not present at all, the selection does not change.
      if (WantField && !FieldFound && FirstRightPage != null)
      {
        FirstRightPage.Selected = true;
      }
    }

    [Browsable(false)]
    public string QueryFileName
    {
      get
      {
        return FQueryFileName;
      }
      set
      {
        FQueryFileName = value;
      }
    }

    [Browsable(false)]
    public event TQueryOverviewOnGotoPage OnGotoPage
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnGotoPage(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        if (get_OnGotoPage() == value)
        {
          set_OnGotoPage(null);
        }
      }
    }

    [Browsable(false)]
    public event TQueryOverviewOnPrint OnPrint
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnPrint(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        if (get_OnPrint() == value)
        {
          set_OnPrint(null);
        }
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TQueryOverviewOnGotoPage get_OnGotoPage()
    {
      return FOnGotoPage;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnGotoPage(TQueryOverviewOnGotoPage Value)
    {
      FOnGotoPage = Value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TQueryOverviewOnPrint get_OnPrint()
    {
      return FOnPrint;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnPrint(TQueryOverviewOnPrint Value)
    {
      FOnPrint = Value;
    }

    public TQueryOverviewFrame(Component AOwner) : base(AOwner)
    {
    }
  }

  // Class to store extra information with each tree node. Use this
  // information type only if you need the PageNumber and FieldNumber
  // information to access.
  [TUnitName("QueryOverviewFrameUnit")]
  public class TNodeInfo
  {
    /// <summary>
    /// Page and field numbers read from the overview file; a page node stores -1 as its field
    /// number.
    /// </summary>
    internal int FPageNumber, FFieldNumber;

    // constructor
    public TNodeInfo(int APageNumber, int AFieldNumber)
    {
      FPageNumber = APageNumber;
      FFieldNumber = AFieldNumber;
    }

    [Browsable(false)]
    public int PageNumber
    {
      get
      {
        return FPageNumber;
      }
      set
      {
        FPageNumber = value;
      }
    }

    [Browsable(false)]
    public int FieldNumber
    {
      get
      {
        return FFieldNumber;
      }
      set
      {
        FFieldNumber = value;
      }
    }

    // methods
    public void Free()
    {
      TObjectHelper.Free(this);
    }
  }
}
