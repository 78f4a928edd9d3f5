/*
 * Shows a structured-info data set in a virtual list view, with one search combobox per column
 * whose texts are joined into a "like" query that re-filters the data. Init sets the model, builds
 * columns and comboboxes through SetColumns, then ConformFrame queries the data and lays out
 * columns; ReConformFrame later rescales them on resize. Rows are never copied into the list:
 * ListViewData reads each visible row from fSI on demand, and changing Items.Count tells the list
 * how many exist. Header clicks set sort state on fSI, and combobox edits rebuild the query and
 * select the first row.
 */
namespace StructuredInfoSearchListviewFrameUnit
{
	using System;
	using System.ComponentModel;
	using StructuredInfoUnit;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	/// <summary>
	/// Summary description for TStructuredInfoSearchListviewFrame.
	/// </summary>
	[Borland.Delphi.TUnitName("StructuredInfoSearchListviewFrameUnit")]
	public class TStructuredInfoSearchListviewFrame : TFrame
	{
		public TShape DataInformationShape;
		public TLabel DataInformationLabel;
		public TShape DataDescriptionShape;
		public TLabel DataDescriptionLabel;
		public TListView ListView;
		public TShape SearchShape;
		public TSpeedButton ResetSpeedButton;

		internal TStructuredInfo fSI;
		internal string[] fColumns;
		internal int[] fColWidthsPercent;
		/// <summary>
		/// Index into the fSI columns (taken from a list column's Tag), not a ListView column
		/// position.
		/// </summary>
		internal int fSortColSiIndex;
		internal bool fAscendingsort;
		/// <summary>
		/// Stays -1 until the first header click, which ListViewColumnClick treats as a special
		/// case.
		/// </summary>
		internal int fMostRecentColumnClicked;
		internal int fStartRow;
		internal TNotifyEvent fCustomDblClickEvent;
		/// <summary>
		/// Holds one combobox per entry of fColumns, in the same order as the ListView columns;
		/// BuildSqlQueryString and the layout code rely on matching indexes.
		/// </summary>
		internal TObjectList FComboList;
		internal string FQueryString;

		public void ListViewColumnClick(object Sender, TListColumn Column)
		{
			// The && binds tighter than ||, so the first header click ever, or a click on the
			// current sort column while ascending, gives descending; any other click gives
			// ascending. Starting from the constructor's ascending state, clicks on A, A, A, then
			// B give descending, ascending, descending, ascending.
			if (fMostRecentColumnClicked == -1 || fSortColSiIndex == Column.Tag && fAscendingsort)
				fAscendingsort = false;
			else
				fAscendingsort = true;

			fSI.AscendingSort = fAscendingsort;
			fMostRecentColumnClicked = Column.Index;
			fSortColSiIndex = Column.Tag;
			fSI.SortOnColumnIndex = Column.Tag;
			// The list is owner-data, so repainting makes ListViewData fetch the rows again in the
			// new order.
			ListView.Invalidate();
		}

		public void ListViewDblClick(object Sender)
		{
			if (fCustomDblClickEvent != null)
				fCustomDblClickEvent(Sender);
		}

		public void FrameResize(object Sender)
		{
			ReConformFrame();
		}

		public void ListViewData(object Sender, TListItem Item)
		{
			int I;
			TStructuredInfoRow SIRow;
			TListColumns LColumns;
			int ColumnCount;

			// Item.Index is used directly as the fSI row index, so list rows follow the model's
			// current query and sort order.
			SIRow = fSI[Item.Index];
			LColumns = ListView.Columns;
			ColumnCount = LColumns.Count;

			if (ColumnCount > 0)
			{
				// Each list column's Tag holds the fSI column index that ConformFrame stored, so
				// the displayed columns can be a subset or reordering of the model's columns.
				Item.Caption = SIRow.GetFormatedValue(LColumns.get_Items(0).Tag);

				for (I = 1; I <= ColumnCount - 1; I += 1)
					Item.SubItems.Add(SIRow.GetFormatedValue(LColumns.get_Items(I).Tag));
			}
		}

		public void ComboBoxChange(object Sender)
		{
			BuildSqlQueryString();
			
			fSI.QueryData(FQueryString);
			// The list gets a new virtual count here, because the query can return a different
			// number of rows.
			ListView.Items.Count = fSI.RowCount;
			ListView.Invalidate();

			SetSelectedRowAdvancedScroll(0);
		}

		public void ResetSpeedButtonClick(object Sender)
		{
			int Index;
			TComboBox CB;

			for (Index = 0; Index <= FComboList.Count - 1; Index += 1)
			{
				CB = FComboList.get_Items(Index) as TComboBox;
				// Clears every filter, so the query rebuilt below has no where clause.
				CB.Text = "";
			}

			BuildSqlQueryString();
			
			fSI.QueryData(FQueryString);
			ListView.Items.Count = fSI.RowCount;

			SetSelectedRowAdvancedScroll(0);
		}

		public void ListViewDataFind_Net(object Sender, TItemFind Find, string FindString,
			TPoint FindPosition, System.Object FindData, int StartIndex, TSearchDirection Direction, bool Wrap,
			ref int Index)
		{
			// The search position, direction and wrap arguments are ignored; the model's own row
			// search picks the index.
			fSI.FindRow(FindString, out Index);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="AOwner"></param>
		public TStructuredInfoSearchListviewFrame(System.ComponentModel.Component AOwner) : base (AOwner)
		{
			// Event handlers
			ListView.OnDataFind = ListViewDataFind_Net;

			// -1 marks that no header has been clicked yet (see ListViewColumnClick).
			fCustomDblClickEvent = null;
			fAscendingsort = true;
			fMostRecentColumnClicked = -1;

			Align = TAlign.alClient;
			// false means the list does not free the comboboxes; they are created with the frame's
			// owner as their owner.
			FComboList = new TObjectList(false);
		}

		public override void Destroy()
		{
			// The Disposed_ flag makes a second Destroy call do nothing, so the combo list is not
			// freed twice.
			if(!Disposed_)
			{
				fCustomDblClickEvent = null;
				FComboList.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		public virtual void Init(TWinControl AParent, TStructuredInfo SI, int StartRow, string InfoText,
			string SortColName, string[] Columns, params int[] ColWidthsPercent)
		{
			if (ColWidthsPercent != null)
				ColWidthsPercent = (int[])ColWidthsPercent.Clone();

			// Parent must be set before SetColumns, which gives each combobox this same parent and
			// sizes it from ClientWidth.
			Parent = AParent;
			Width = Parent.Width;
			Height = Parent.Height;

			fSI = SI;

			if (!string.IsNullOrEmpty(InfoText))
				DataInformationLabel.Caption = InfoText;
			else
			{
				DataInformationLabel.Caption = "";
				// With no info text the shape is collapsed to zero height instead of showing an
				// empty band.
				DataInformationShape.Height = 0;
			}

			// Columns and comboboxes are created only when both arrays are non-empty; otherwise
			// ConformFrame skips layout and just loads the rows.
			if (Columns != null && Columns.Length > 0)
				if (ColWidthsPercent != null && ColWidthsPercent.Length > 0)
					SetColumns(Columns, ColWidthsPercent);

			if (!string.IsNullOrEmpty(SortColName))
			{
				fSortColSiIndex = SI.GetColumnIndexFromName(SortColName);
				SI.SortOnColumnIndex = fSortColSiIndex;
			}		
		
			// Must run after fSI and SetColumns are set, because it runs the query and reads
			// fColumns and FComboList.
			ConformFrame();
		
			fStartRow = StartRow;
			SetSelectedRowAdvancedScroll(fStartRow);
		}

		public void CloseModel()
		{
			if (fSI != null)
				TStructuredInfoManager.GetInstance().CloseModel(fSI, false);
			// After this, ReConformFrame returns early because fSI is null.
			fSI = null;
		}

		public void FormHasBeenClosed()
		{
			// Only the stored query is cleared; the combobox texts stay as they are.
			FQueryString = SysUtils.EmptyStr;
			fSI.QueryData(FQueryString);
		}

		public void SetDblClickEvent(TNotifyEvent NotifyEvent)
		{
			fCustomDblClickEvent = NotifyEvent;
		}

		public void Print(int StartIndex, int StopIndex)
		{
			StructuredInfoListviewPrintUnit.TStructuredInfoListviewPrint.Print(ListView,
				StartIndex, StopIndex, Si.Caption, DataInformationLabel.Caption);
		}

		public int GetCalculatedWidth()
		{
			int Index;
			int Width;

			Width = 0;
			for (Index = 0; Index <= ListView.Columns.Count - 1; Index += 1)
				Width += ListView.Columns.get_Items(Index).Width;
			// Adds 10 per combobox, so three columns of 100, 150 and 50 with three comboboxes give
			// 330.
			Width += FComboList.Count * 10;

			return Width;
		}

		internal void ConformFrame()
		{
			int Index;
			int LastRightValue;
			TStructuredInfoColumn SIColumn;
			TListView LV;
			TListColumn LC;
			TComboBox CB;
			int SearchIndex;
			int NonScrollWidth;

			BuildSqlQueryString();
			fSI.QueryData(FQueryString);

			if (!string.IsNullOrEmpty(fSI.Caption))
				DataDescriptionLabel.Caption = fSI.Caption;
			else
				DataDescriptionShape.Height = 0;

			LV = ListView;
			// Leaves room for a vertical scrollbar so the percentages fill only the usable width.
			NonScrollWidth = LV.ClientWidth - Borland.Vcl.Units.Windows.GetSystemMetrics(Borland.Vcl.Units.Windows.SM_CXVSCROLL);
			
			//  Check if we have received a ColumnList and ColWidthsPercentList
			if ((fColumns != null && fColumns.Length > 0) && (fColWidthsPercent != null && fColWidthsPercent.Length > 0))
			{
				LastRightValue = 0;
				for (Index = 0; Index <= fColumns.Length - 1; Index += 1)
				{
					//  Setup ListView columns and calculate width
					LC = LV.Columns.Add();
					// Percent times width is integer-divided by 100 and then reduced by one, with
					// a floor of zero: 25% of 400 gives 10000 / 100 - 1 = 99.
					LC.Width = (TWidth)(int)System.Math.Max(0L, (long)System.Math.Round((double)(fColWidthsPercent[Index] * NonScrollWidth)) / 100 - 1);
					
					// set combobox
					try
					{
						// The try/catch turns an index past the end of the combo list into a null
						// combobox, so columns without a combobox still get laid out.
						CB = FComboList.get_Items(Index) as TComboBox;
					}
					catch (System.Exception)
					{
						CB = null;
					}
					if (CB != null)
					{
						CB.Width = LC.Width;
						CB.Left = LastRightValue;
					}

					//  Calculate new combobox left position
					LastRightValue = LastRightValue + LC.Width;

					//  Store colunm properties in ListView column
					SearchIndex = fSI.GetColumnIndexFromName(fColumns[Index]);
					if (SearchIndex != -1)
					{
						SIColumn = fSI.get_Columns(SearchIndex);
						LC.Alignment = SIColumn.Alignment;
						LC.Caption = SIColumn.Caption;
						// The Tag stored here is what ListViewData, the sort code and
						// BuildSqlQueryString use to reach the model column.
						LC.Tag = SIColumn.ColumnIndex;
						if (CB != null)
							if (SIColumn.Calculated == true)
								CB.Visible = false;
							else
							{
								CB.Items.Text = SIColumn.LookupData.Text;
								if (CB.Items.Count > 0)
									CB.Items.Insert(0, "");
							}
					}
				}
			}
			LV.Items.Count = fSI.RowCount;
		}

		internal void ReConformFrame()
		{
			int Index;
			int LastRightValue;
			TListView LV;
			int NonScrollWidth;		

			// Skips resizes before ConformFrame has added one list column per entry of fColumns,
			// since the loop below indexes both in step.
			if (fSI == null || ListView.Columns.Count != (fColumns != null ? fColumns.Length : 0)) return;

			LV = ListView;
			NonScrollWidth = LV.ClientWidth - Borland.Vcl.Units.Windows.GetSystemMetrics(Borland.Vcl.Units.Windows.SM_CXVSCROLL);

			//  Check if we have received a ColumnList and ColWidthsPercentList
			if ((fColumns != null && fColumns.Length > 0) && (fColWidthsPercent != null && fColWidthsPercent.Length > 0))
			{
				// Starts at 1 and places each combobox one pixel right and two pixels narrower
				// than its column: with 25% of 400, column 0 is 100 wide and its combobox sits at
				// left 2, width 98.
				LastRightValue = 2 - 1;
				for (Index = 0; Index <= fColumns.Length - 1; Index += 1)
				{
					//  Recalculate ListView columns
					LV.Columns.get_Items(Index).Width = (TWidth)(int)System.Math.Max(0L, (long)System.Math.Round((double)(fColWidthsPercent[Index] * NonScrollWidth)) / 100);

					if (FComboList.get_Items(Index) != null)
					{
						//  recalculate combobox
						(FComboList.get_Items(Index) as TComboBox).Width = LV.Columns.get_Items(Index).Width - 2;
						(FComboList.get_Items(Index) as TComboBox).Left = LastRightValue + 1;
					}

					//  Recalculate left position
					LastRightValue = LastRightValue + LV.Columns.get_Items(Index).Width;
				}
			}
			LV.Items.Count = fSI.RowCount;
		}

		internal int GetSelectedRow()
		{
			return ListView.ItemIndex;
		}

		internal void SetColumns(string[] Columns, params int[] ColWidthsPercent)
		{
			int Index;
			TComboBox CB;
			int LastRightValue;
			int NonScrollWidth;

			if (ColWidthsPercent != null)
				ColWidthsPercent = (int[])ColWidthsPercent.Clone();

			// Widths are rounded from a fraction: 25% of 400 gives Round(0.25 * 400) = 100.
			LastRightValue = 1;
			NonScrollWidth = ClientWidth - Borland.Vcl.Units.Windows.GetSystemMetrics(Borland.Vcl.Units.Windows.SM_CXVSCROLL);
			if (Columns != null && Columns.Length > 0)
				if (ColWidthsPercent != null && ColWidthsPercent.Length > 0)
				{
					// set property width
					fColumns = new string[Columns != null ? Columns.Length : 0];
					fColWidthsPercent = new int[ColWidthsPercent != null ? ColWidthsPercent.Length : 0];

					// create delphi dynamic array
					for (Index = 0; Index <= Columns.Length - 1; Index += 1)
					{
						// Setup Frame Columns visualization
						fColumns[Index] = Columns[Index];
						// ColWidthsPercent must be at least as long as Columns, since it is
						// indexed with the same index.
						fColWidthsPercent[Index] = ColWidthsPercent[Index];

						// create combobox for each column
						CB = new TComboBox(TComponentHelper.get_Owner(this));
						// Comboboxes sit on the frame's parent, not on the frame, and are lined up
						// with SearchShape.
						CB.Parent = Parent;
						CB.Top = SearchShape.Top;
						CB.Left = LastRightValue;
						CB.BevelKind = TBevelKind.bkFlat;
						CB.BevelInner = TBevelCut.bvNone;
						CB.BevelOuter = TBevelCut.bvLowered;
						CB.Style = TComboBoxStyle.csSimple;
						CB.Width = (int)(System.Math.Round(ColWidthsPercent[Index] / 100D * NonScrollWidth));
						CB.Height = 20;
						// Every text edit rebuilds the query and reloads the rows.
						CB.OnChange = ComboBoxChange;
						LastRightValue += CB.Width;

						// Each call appends new comboboxes; FComboList is not cleared first.
						FComboList.Add(CB);
					}
				}
		}

		internal void SetSelectedRow(int Value)
		{
			// -1 and indexes past the last row are ignored.
			if (Value != -1 && Value < ListView.Items.Count)
			{
				ListView.ItemIndex = Value;
				ListView.ItemFocused = ListView.Items[Value];
				ListView.Items[Value].MakeVisible(false);
				ListView.Items[Value].Selected = true;
			}
		}

		internal void SetSelectedRowAdvancedScroll(int Value)
		{
			if (Value != -1 && Value < ListView.Items.Count)
			{
				ListView.ItemIndex = Value;
				ListView.ItemFocused = ListView.Items[Value];
				// Scrolls to the end first, so the next MakeVisible scrolls upward and leaves the
				// target near the top: for Value 10, item 8 becomes the top row and row 10 shows
				// as the third visible row.
				ListView.Items[ListView.Items.Count - 1].MakeVisible(false);
				ListView.Items[System.Math.Max(Value - 2, 0)].MakeVisible(false);
				ListView.Items[Value].Selected = true;
			}
		}

		internal void BuildSqlQueryString()
		{
			int Index;
			TComboBox CB;
			string SearchText;
			string ColumnName;
			bool WhereSet;

			// Every combobox with text adds one condition; filled boxes after the first are joined
			// with "and".
			FQueryString = "select * from data";

			WhereSet = false;
			for (Index = 0; Index <= FComboList.Count - 1; Index += 1)
			{
				CB = FComboList.get_Items(Index) as TComboBox;
				SearchText = CB.Text;
				if (!string.IsNullOrEmpty(SearchText))
				{
					if (CB.Items.Count == 0)
						SearchText += "*";

					// The combobox index is used as the list column index, so both must have been
					// created in the same order.
					ColumnName = fSI.get_Columns(ListView.Columns.get_Items(Index).Tag).Name;
					if (WhereSet == false)
					{
						// QuotedStr wraps the text in single quotes and doubles any quote inside
						// it.
						FQueryString = (FQueryString + " where " + ColumnName + " like ") + SysUtils.QuotedStr(SearchText);
						WhereSet = true;
					}
					else
						FQueryString = (FQueryString + " and " + ColumnName + " like ") + SysUtils.QuotedStr(SearchText);
				}
			}
		}
		
		[Browsable(false)]
		public TStructuredInfo Si
		{
			get { return fSI; }
		}
		
		[Browsable(false)]
		public int SelectedRow
		{
			get { return GetSelectedRow(); }
			[param: System.Runtime.InteropServices.In] set { SetSelectedRow(value); }
		}

		[Browsable(false)]
		public int SortColSiIndex
		{
			get { return fSortColSiIndex; }
			// Only stores the index; fSI.SortOnColumnIndex is not changed.
			set { fSortColSiIndex = value; }
		}

		[Browsable(false)]
		public int StartRow
		{
			get { return fStartRow; }
			// Init selects this row when it runs; setting the property later does not move the
			// selection.
			set { fStartRow = value; }
		}
	}
}
