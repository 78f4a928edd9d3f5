/*
 * Shows a TStructuredInfo model in a list view whose items are filled on demand: ListViewData
 * fetches the row at each item's index, and each list column's Tag holds the model column index to
 * format. Init must run after construction. It parents and sizes the frame, scales the header
 * fonts on high-DPI screens, and sets up the search band and captions. It then optionally stores a
 * column subset, sets the model's sort column, builds the columns and item count in ConformFrame,
 * and selects the start row. Column clicks and the search timer both work through the model's
 * sorting and FindRow; CloseModel hands the model back to TStructuredInfoManager.
 */
namespace StructuredInfoListviewFrameUnit
{

using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using StructuredInfoUnit;
using StructuredInfoListviewPrintUnit;

[Borland.Delphi.TUnitName("StructuredInfoListviewFrameUnit")]
public class TStructuredInfoListviewFrame : Borland.Vcl.TFrame
{
    public Borland.Vcl.TShape DataInformationShape;
    public Borland.Vcl.TLabel DataInformationLabel;
    public Borland.Vcl.TShape DataDescriptionShape;
    public Borland.Vcl.TLabel DataDescriptionLabel;
    public Borland.Vcl.TListView ListView;
    public Borland.Vcl.TShape SearchShape;
    public Borland.Vcl.TLabel SearchHeaderLabel;
    public Borland.Vcl.TEdit SearchEdit;
    public Borland.Vcl.TTimer SearchTimer;
    /// <summary>
    /// Model whose rows are displayed; set by Init and set to null by CloseModel.
    /// </summary>
    internal TStructuredInfo fSI;
    /// <summary>
    /// Optional column subset with percentage widths at matching positions, filled by SetColumns
    /// and used by ConformFrame only when both arrays hold items.
    /// </summary>
    internal string[] fColumns;
    internal int[] fColWidthsPercent;
    /// <summary>
    /// Model column index of the current sort column, compared with a clicked column's Tag to
    /// decide whether to flip direction.
    /// </summary>
    internal int fSortColSiIndex;
    internal bool fAscendingsort;
    /// <summary>
    /// -1 until the first column click, which makes that first click sort descending.
    /// </summary>
    internal int fMostRecentColumnClicked;
    /// <summary>
    /// Row selected after Init and reselected when Search gets an empty string.
    /// </summary>
    internal int fStartRow;
    internal Borland.Vcl.TNotifyEvent fCustomDblClickEvent;

    public void ListViewData(object Sender, Borland.Vcl.TListItem Item)
    {
        int I;
        TStructuredInfoRow TheRow;
        Borland.Vcl.TListColumns TheListColumns;
        int ii;

        // The item index is used directly as the model row index, so a change of sort order in the
        // model changes what each item shows once the view repaints.
        TheRow = fSI[Item.Index];
        TheListColumns = ListView.Columns;
        if (TheListColumns.Count > 0)
        {
            // The first column goes into the caption and the rest into SubItems; each column's Tag
            // was set in ConformFrame to its model column index.
            Item.Caption = TheRow.GetFormatedValue(TheListColumns.get_Items(0).Tag);
            {
                // Loop runs from 1 to Count-1 inclusive and is skipped when there is only one
                // column.
                ii = 1;
                I = (TheListColumns.Count - 1);
                if (I >= ii)
                    for (; ;)
                    {
                        Item.SubItems.Add(
                          TheRow.GetFormatedValue(
                                    TheListColumns.get_Items(ii).Tag
                            )
                        );
                        if (ii == I)
                            break;
                        ii++;
                    }
            }
        }
    }


    public void ListViewColumnClick(object Sender, Borland.Vcl.TListColumn Column)
    {
        // Trace: first click ever gives descending; clicking the same column again gives
        // ascending, then descending, alternating; clicking a different column gives ascending.
        if ((fMostRecentColumnClicked == -1) ||
            ((fSortColSiIndex == Column.Tag) && (fAscendingsort == true))
           )
            fAscendingsort = false;
        else
            fAscendingsort = true;

        fSI.AscendingSort = fAscendingsort;

        fMostRecentColumnClicked = Column.Index;

        fSortColSiIndex = Column.Tag;

        // Only the model is re-sorted and the list is repainted, because items are fetched from
        // the model on each paint.
        fSI.SortOnColumnIndex = Column.Tag;
        ListView.Invalidate();
    }


    public void ListViewDblClick(object Sender)
    {
        if (fCustomDblClickEvent != null)
            fCustomDblClickEvent(Sender);
    }

    public void SearchTimerTimer(object Sender)
    {
        Search(
          SearchEdit.Text
        );
        // Disabled after one run so a burst of typing yields a single search.
        SearchTimer.Enabled = false;
    }


    public void SearchEditKeyPress(object Sender, ref char Key)
    {
        // Printable characters (code 32 and up) and backspace (8) restart the timer; turning it
        // off and on again resets its interval, so the search waits for a pause in typing. Other
        // control keys do not trigger a search.
        if ((Key >= 32) ||
            (Key == 8))
        {
            SearchTimer.Enabled = false;
            SearchTimer.Enabled = true;
        }
    }


    public void ListViewDataFind_Net(
                object Sender,
                Borland.Vcl.TItemFind Find,
                [In] string FindString,
                [In] Borland.Vcl.TPoint FindPosition,
                object FindData,
                int StartIndex,
                Borland.Vcl.TSearchDirection Direction,
                bool Wrap,
                ref int Index
    )
    {
        // Find mode, start index, direction and wrap are ignored; the matched row comes only from
        // the model's FindRow, written straight into Index.
        fSI.FindRow(FindString, out Index);
    }


    internal void ConformFrame()
    {
        // With no model caption the description band collapses to zero height.
        if (Borland.Delphi.Units.System.op_Inequality(
                fSI.Caption,
                Borland.Vcl.Units.SysUtils.EmptyStr
              )
           )
            DataDescriptionLabel.Caption = fSI.Caption;
        else
            DataDescriptionShape.Height = 0;

        int I;
        Borland.Vcl.TListColumn TheColumn;
        int siColumnIndex;

        Borland.Vcl.TListView TheListView = ListView;

        // Percent widths are taken of the client width less one vertical scroll bar. Example: 617
        // client, 17 scroll bar gives xx = 600, so 25% becomes 149.
        int xx = (TheListView.ClientWidth - Borland.Vcl.Units.Windows.GetSystemMetrics(
                                            Borland.Vcl.Units.Windows.SM_CXVSCROLL
                                      )
        );
        if ((fColumns is object ? fColumns.Length : 0) > 0 &&
            (fColWidthsPercent is object ? fColWidthsPercent.Length : 0) > 0)
        {
            {
                int ii = 0;
                I = ((fColumns is object ? fColumns.Length : 0) - 1);
                if (I >= ii)
                    for (; ;)
                    {
                        TheColumn = TheListView.Columns.Add();
                        // Max keeps a 0% entry from giving width -1.
                        TheColumn.Width = (Borland.Vcl.TWidth)Borland.Vcl.Units.Math.Max(
                              0,
                              fColWidthsPercent[ii] * xx / 100 - 1
                             );
                        // A name the model does not know still adds a column, but it keeps the
                        // default caption, alignment and Tag.
                        siColumnIndex = fSI.GetColumnIndexFromName(fColumns[ii]);
                        if (siColumnIndex != -1)
                        {
                            TheColumn.Alignment = fSI.get_Columns(siColumnIndex).Alignment;
                            TheColumn.Caption = fSI.get_Columns(siColumnIndex).Caption;
                            TheColumn.Tag = siColumnIndex;
                        }
                        if (ii == I)
                            break;
                        ii++;
                    }
            }
        }
        else
        {
            {
                int ii = 0;
                I = (fSI.ColumnCount - 1);
                if (I >= ii)
                    for (; ;)
                    {
                        // Hidden model columns are skipped, yet Tag = ii keeps the model index, so
                        // list position and model index can differ.
                        if (fSI.get_Columns(ii).Visible == true)
                        {
                            TheColumn = TheListView.Columns.Add();
                            // Millimetre widths are converted to pixels: 50 mm at 96 DPI gives 50
                            // / 25.4 * 96 = 188.98, rounded to 189, minus 1 gives 188.
                            if (fSI.WidthUnit == StructuredInfoMisc.TWidthUnit.wuPercentage)
                                TheColumn.Width = (Borland.Vcl.TWidth)(
                                                   fSI.get_Columns(ii).Width * xx / 100 - 1
                                                  );
                            else
                                TheColumn.Width = (Borland.Vcl.TWidth)(
                                                    (int)System.Math.Round(
                                                    fSI.get_Columns(ii).Width / 25.4 *
                                                    Borland.Vcl.Units.Forms.Screen.PixelsPerInch) - 1
                                                 );

                            TheColumn.Alignment = fSI.get_Columns(ii).Alignment;
                            TheColumn.Caption = fSI.get_Columns(ii).Caption;
                            TheColumn.Tag = ii;
                        }
                        if (ii == I)
                            break;
                        ii++;
                    }
            }
        }

        // The item count, not stored items, determines how many rows the list shows and requests.
        TheListView.Items.Count = fSI.RowCount;
    }


    /// <summary>
    /// Returns -1 when nothing is selected, per the VCL ItemIndex convention.
    /// </summary>
    internal int GetSelectedRow()
    {
        return ListView.ItemIndex;
    }


    internal void SetColumns([In] string[] Columns, params int[] ColWidthsPercent)
    {
        // The copy keeps later changes to the caller's array out of the stored widths.
        if (ColWidthsPercent is object)
            ColWidthsPercent = (int[])ColWidthsPercent.Clone();

        // If either array is null or empty the stored subset is left as it was.
        if ((Columns is object ? Columns.Length : 0) > 0)
        {
            if ((ColWidthsPercent is object ? ColWidthsPercent.Length : 0) > 0)
            {
                Array.Resize(ref this.fColumns, Columns.Length);
                Array.Resize(ref this.fColWidthsPercent, ColWidthsPercent.Length);

                int I;
                string[] fColumnsTmp;
                {
                    int ii = 0;
                    I = ((Columns is object ? Columns.Length : 0) - 1);
                    // One width is read per column name, so the widths array must be at least as
                    // long as Columns.
                    if (I >= ii)
                        for (; ; )
                        {
                            fColumnsTmp = this.fColumns;
                            fColumnsTmp[ii] = Columns[ii];
                            fColWidthsPercent[ii] =
                                   ColWidthsPercent[ii];
                            if (ii == I)
                                break;
                            ii++;
                        }
                }
            }
        }
    }


    internal void SetSelectedRow([In] int Value)
    {
        // -1 and indexes past the last item are ignored, leaving the selection unchanged.
        if (Value != -1 &&
            Value < ListView.Items.Count)
        {
            ListView.ItemIndex = Value;
            ListView.ItemFocused = ListView.Items[Value];
            // MakeVisible(false) scrolls until the whole item is in view, not just part of it.
            ListView.Items[Value].MakeVisible(false);
            ListView.Items[Value].Selected = true;
        }
    }


    internal void SetSelectedRowAdvancedScroll(int Value)
    {
        if (Value != -1 &&
            Value < ListView.Items.Count)
        {
            ListView.ItemIndex = Value;
            ListView.ItemFocused = ListView.Items[Value];
            // Scrolling to the last item first and then back to Value-2 places the target near the
            // top of the view with up to two rows above it, instead of at the bottom edge. For
            // Value 0 or 1, Max clamps the second scroll to item 0.
            ListView.Items[(ListView.Items.Count - 1)].MakeVisible(false);
            ListView.Items[Borland.Vcl.Units.Math.Max(Value - 2, 0)].MakeVisible(false);
            ListView.Items[Value].Selected = true;
        }
    }


    internal bool GetSearchEnabled()
    {
        return SearchEdit.Visible;
    }


    internal void SetSearchEnabled([In] bool Value)
    {
        // Zero height hides the search band; the label and edit are hidden below.
        if (Value == false)
            SearchShape.Height = 0;
        else
        {
            // In Init this runs before the info caption is assigned, so it checks whatever caption
            // the label holds at that moment. With no info text the band is taller and the
            // controls move down to 48.
            if (Borland.Delphi.Units.System.op_Equality(
                   DataInformationLabel.Caption,
                   Borland.Vcl.Units.SysUtils.EmptyStr
                )
              )
            {
                SearchShape.Height = 45;
                SearchHeaderLabel.Top = 48;
                SearchEdit.Top = 48;
            }
            else
                SearchShape.Height = 25;
        }

        SearchEdit.Visible = Value;
        SearchHeaderLabel.Visible = Value;
        this.Invalidate();
    }

    public TStructuredInfoListviewFrame(System.ComponentModel.Component AOwner) : base(AOwner)
    {
        // The find handler is wired in code; ascending is the starting direction and -1 marks that
        // no column has been clicked yet.
        this.ListView.OnDataFind = this.ListViewDataFind_Net;
        this.fCustomDblClickEvent = null;
        this.fAscendingsort = true;
        this.fMostRecentColumnClicked = -1;
        // Client alignment makes the frame fill its parent.
        this.Align = Borland.Vcl.TAlign.alClient;
    }

    /// <summary>
    /// Init places the frame on AParent and sets its graphical appearance.
    /// - If both Columns and ColWidthsPercent hold items, the list view shows
    ///   only those columns, in the given order, and their widths are taken
    ///   as percentages of the available width.
    /// - Otherwise the list view shows the visible columns of the
    ///   StructuredInfo with the widths defined there, either as
    ///   percentages or in millimetres depending on its WidthUnit property.
    /// </summary>

    public virtual void Init(Borland.Vcl.TWinControl AParent, TStructuredInfo SI, int StartRow, [In] string InfoText, [In] string SortColName, [In] string[] Columns, int[] ColWidthsPercent, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool ShowSearchField)
    {
        // The copy keeps the caller's array separate from what SetColumns stores.
        if (ColWidthsPercent is object)
        {
            ColWidthsPercent = (int[])ColWidthsPercent.Clone();
        }

        this.Parent = AParent;
        this.Width = this.Parent.Width;
        this.Height = this.Parent.Height;
        this.fSI = SI;

        // Above 96 DPI, a negative font height is the character height in pixels: 1/9 inch, so 144
        // DPI gives -16. Each band is the label height plus 1/16 inch, which adds 9 at 144 DPI.
        if (Borland.Vcl.Units.Forms.Screen.PixelsPerInch > 96)
        {
            this.DataInformationLabel.Font.Height = unchecked((int)(
                              -(long)System.Math.Round(0.1111111111111111 *
                                   Borland.Vcl.Units.Forms.Screen.PixelsPerInch))
                              );
            this.DataInformationShape.Height = unchecked(
                   (int)(this.DataInformationLabel.Height +
                   (long)System.Math.Round(0.0625 *
                   Borland.Vcl.Units.Forms.Screen.PixelsPerInch))
                   );
            this.DataDescriptionLabel.Font.Height = unchecked(
                        (int)(-(long)System.Math.Round(0.1111111111111111 *
                              Borland.Vcl.Units.Forms.Screen.PixelsPerInch))
                        );
            this.DataDescriptionShape.Height = unchecked(
                       (int)(this.DataDescriptionLabel.Height +
                       (long)System.Math.Round(0.0625 *
                       Borland.Vcl.Units.Forms.Screen.PixelsPerInch))
                       );
        }

        SetSearchEnabled(ShowSearchField);

        if (Borland.Delphi.Units.System.op_Inequality(
                    InfoText,
                    Borland.Vcl.Units.SysUtils.EmptyStr
                    )
           )
            this.DataInformationLabel.Caption = InfoText;
        else
        {
            this.DataInformationLabel.Caption = "";
            this.DataInformationShape.Height = 0;
        }


        int ii;
        // SetColumns is called only when both arrays hold items, the same test ConformFrame uses
        // to choose the subset layout.
        if (Columns is null)
            ii = 0;
        else
            ii = Columns.Length;
        if (ii > 0)
        {
            int jj;
            if (ColWidthsPercent is null)
                jj = 0;
            else
                jj = ColWidthsPercent.Length;
            if (jj > 0)
                SetColumns(Columns, ColWidthsPercent);
        }

        // The sort column must reach the model before ConformFrame sets the item count and rows
        // are drawn.
        if (Borland.Delphi.Units.System.op_Inequality(
                  SortColName,
                  Borland.Vcl.Units.SysUtils.EmptyStr
                  )
           )
        {
            fSortColSiIndex = SI.GetColumnIndexFromName(SortColName);
            SI.SortOnColumnIndex = fSortColSiIndex;
        }

        ConformFrame();

        // Stored so that clearing the search text returns to this row.
        fStartRow = StartRow;

        SetSelectedRowAdvancedScroll(fStartRow);
    }

    public void CloseModel()
    {
        // After this Si returns null, and the list's callbacks that read fSI cannot be used.
        if (fSI is object)
            TStructuredInfoManager.GetInstance().CloseModel(fSI, false);
        fSI = null;
    }

    public void SetDblClickEvent(Borland.Vcl.TNotifyEvent NotifyEvent)
    {
        fCustomDblClickEvent = NotifyEvent;
    }


    public bool Search(string searchstring)
    {
        bool result = false;

        // An empty string returns false and reselects the start row.
        if (Borland.Delphi.Units.System.op_Inequality(
                 searchstring,
                 Borland.Vcl.Units.SysUtils.EmptyStr
                 )
           )
        {
            int I = 0;
            fSI.FindRow(searchstring, out I);

            // True only when the model finds a row that also lies within the list's item count.
            if (I != -1 &&
                I < ListView.Items.Count)
            {
                SetSelectedRow(I);
                result = true;
            }
        }
        else
            SetSelectedRow(fStartRow);

        return result;
    }


    public void Print(int StartIndex, int StopIndex)
    {
        // The model caption and the info label text are passed along with the list view and the
        // index range.
        TStructuredInfoListviewPrint.Print(
            this.ListView,
            StartIndex,
            StopIndex,
            this.Si.Caption,
            this.DataInformationLabel.Caption
       );
    }


    public int GetCalculatedWidth()
    {
        int result = 0;

        int I;
        {
            int ii = 0;
            I = (this.ListView.Columns.Count - 1);
            if (I >= ii)
                for (; ; )
                {
                    // Sum of all current column widths, 0 when there are no columns; unchecked
                    // lets overflow wrap.
                    result = unchecked(result +
                        this.ListView.Columns.get_Items(ii).Width);
                    if (ii == I)
                        break;
                    ii++;
                }
        }
        return result;
    }


    [System.ComponentModel.Browsable(false)]
    public TStructuredInfo Si
    { get { return fSI; } }


    /// <summary>
    /// Setting goes through SetSelectedRow, so out-of-range values are ignored.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int SelectedRow
    { get { return GetSelectedRow(); } [param: In]set { SetSelectedRow(value); } }


    /// <summary>
    /// The setter only stores the index; the model's sort column is not changed by it.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int SortColSiIndex
    { get { return fSortColSiIndex; } set { fSortColSiIndex = value; } }


    /// <summary>
    /// Read by Search when the search text is empty.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int StartRow
    { get { return fStartRow; } set { fStartRow = value; } }


    /// <summary>
    /// Visibility of the search edit is read back as the enabled state.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public bool SearchEnabled
    { get { return GetSearchEnabled(); } [param: In]set { SetSearchEnabled(value); } }
}

}
