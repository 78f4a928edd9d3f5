/*
 * Shows the rows of a visual row manager as an editable tree in the MvEndless grid, backed by a
 * tree-grid model that this frame builds and rebuilds. Assigning VisualRowManager runs
 * InitColumns, InitPopupMenu and FillTree, then subscribes VisualRowManagerNotification, which
 * rebuilds only what each manager command requires. InitColumns fills FAvailableColumns and adds
 * model columns named "col<tag>". InitMvEndlessColumns adds a grid editor for each visible entry,
 * and AddChildren and InitNode create one TARMTreeGridNode per visible row. Cell values are never
 * stored in the model: the Get/SetVirtual*DataEvent handlers map each column model back to its
 * FAvailableColumns entry and ask the node. The shared tag, where entry i carries tag i + 1, is
 * what ties grid columns, model columns and column infos together.
 */
using System;
using Borland.Delphi;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;


namespace AccountRowManagerTreeFrameUnit
{
	[Borland.Delphi.TUnitNameAttribute("AccountRowManagerTreeFrameUnit")]
	public partial class TAccountRowManagerTreeFrame : Borland.Vcl.TFrame
	{
		/// <summary>
		/// Filled from the data row manager's attribute menu items by InitPopupMenu. It is attached
		/// to the grid only while ShowPopupMenu is true and no replacement menu is set.
		/// </summary>
		public Borland.Vcl.TPopupMenu RightClickPopupMenu;

		/// <summary>
		/// Handed to TAccountRowManagerImages.UpdateImageList in the constructor and in
		/// PackagesHaveBeenLateLoaded. That call yields FIndexMap, which resolves owner-defined row
		/// images to indices in this list.
		/// </summary>
		public Borland.Vcl.TImageList ImageList;

		/// <summary>
		/// Grid column 0 is the caption column and is kept across rebuilds; every other column is
		/// deleted and recreated from FAvailableColumns. Because hidden columns get no grid column,
		/// a grid column's index can differ from its tag, so code reads Columns[i].Tag rather than
		/// i.
		/// </summary>
		public MvEndlessControlUnit.TMvEndless MvEndless;

		public MvModelViewControlsUnit.TStrMvEdit CaptionColumnStrMvEdit;

		/// <summary>
		/// Its Model is the TTreeGridMd made by CreateGridNode in the constructor; methods across
		/// the frame cast Model to TTreeGridMd on that basis.
		/// </summary>
		public MvModelUnit.TModelManager MvComponentsModelManager;

		/// <summary>
		/// StopEditing is called on it before the row manager is swapped, so no in-place edit is
		/// left open while the model is rebuilt.
		/// </summary>
		public MvViewUnit.TView MvComponentsView;

		/// <summary>
		/// Rebuilt from scratch every time the header is right-clicked, so its items always match
		/// the current FAvailableColumns.
		/// </summary>
		public Borland.Vcl.TPopupMenu ColumnsPopupMenu;

		/// <summary>
		/// Drives auto-scrolling while a drag is in progress. InitialiseTimer starts it; drop, end
		/// of drag and FillTree all disable it.
		/// </summary>
		public Borland.Vcl.TTimer ScrollTimer;

		/// <summary>
		/// Forces the static constructor of the unit class to run before any frame instance is
		/// created or used.
		/// </summary>
		static TAccountRowManagerTreeFrame()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTreeFrameUnit.Units.AccountRowManagerTreeFrameUnit).TypeHandle);
		}

		/// <summary>
		/// Maps owner-defined image ids to ImageList indices for InitNode. The frame owns it: it is
		/// freed in Destroy and replaced in PackagesHaveBeenLateLoaded.
		/// </summary>
		internal AccountRowManagerImagesUnit.TAccountRowManagerImages.TIndexMap FIndexMap;

		/// <summary>
		/// May be null; column building, filling, selection and popup code each test it and fall
		/// back to an empty grid. Assign it only through VisualRowManager so observers and saved
		/// positions stay consistent.
		/// </summary>
		internal CustomVisualRows.TCustomVisualRowManager FVisualRowManager;

		/// <summary>
		/// Identifies the selected row in a way that survives rebuilding the tree; GetRow resolves
		/// it against the current manager. The frame owns it: SelectRow and Destroy free it.
		/// </summary>
		internal CustomVisualRows.TCustomVisualRowProxy FSelectedRowProxy;

		/// <summary>
		/// Deepest level at which nodes are expanded. FillTree resets it to 0, InitNode raises it
		/// for rows restored as expanded, and ExpandOneLevel and CollapsOneLevel move it by one.
		/// </summary>
		internal int FExpandLevel;

		/// <summary>
		/// Defaults to true. Value columns appear only when both this and the manager's ShowValues
		/// are true, and HideEmptyRows filtering applies only while it is true.
		/// </summary>
		internal bool FShowValues;

		/// <summary>
		/// Nesting counter behind the Busy property. Each Busy = true must be matched by Busy =
		/// false, as the try/finally blocks here do.
		/// </summary>
		internal int FBusy;

		/// <summary>
		/// Defaults to true; written through SetShowPopupMenu, which also attaches or detaches
		/// RightClickPopupMenu.
		/// </summary>
		internal bool FShowPopupMenu;

		/// <summary>
		/// Single handler, not a multicast list; see the OnDblClickRow accessors.
		/// </summary>
		internal TAccountRowManagerTreeFrame.TDblClickRowEvent FOnDblClickRow;

		/// <summary>
		/// When non-null it takes the grid's PopupMenu slot instead of RightClickPopupMenu.
		/// </summary>
		internal Borland.Vcl.TPopupMenu FPopupMenuReplacement;

		/// <summary>
		/// Defaults to true; when false, drag start, drag over and drop all do nothing and drag
		/// over always rejects.
		/// </summary>
		internal bool FAllowDragDrop;

		/// <summary>
		/// Settings key for column widths and column visibility. When it is empty, no widths are
		/// written and the caption column width is not read back.
		/// </summary>
		internal string FKeyToRegistry;

		/// <summary>
		/// Together with FShowValues, makes AddChildren skip rows whose whole subtree has only zero
		/// first and second values.
		/// </summary>
		internal bool FHideEmptyRows;

		/// <summary>
		/// Holds TAvailableColumnInfo entries in tag order: entry i has tag i + 1 and matches model
		/// column i + 1, since model column 0 is the caption. Both InitColumns and ValidateColumns
		/// rely on this order.
		/// </summary>
		internal Borland.Vcl.TObjectList FAvailableColumns;

		internal bool FAllowOLEDragDrop;

		/// <summary>
		/// Snapshot of the data row manager taken by CreateUndoStream and read back by
		/// UseUndoStream.
		/// </summary>
		internal Borland.Vcl.TMemoryStream FUndoStream;

	  /// <summary>
	  /// Counts scroll ticks since InitialiseTimer and stops counting at 50; every eighth tick
	  /// shortens the timer interval.
	  /// </summary>
	  internal int FScrollCount;

		/// <summary>
		/// A handler that sets Continue to false stops MvEndlessDblClick from calling the row's own
		/// DblClickRow.
		/// </summary>
		public delegate void TDblClickRowEvent(CustomVisualRows.TCustomVisualRow Row, ref bool Continue);

		/// <summary>
		/// Refreshes the attribute items for the current selection each time the right-click menu
		/// opens.
		/// </summary>
		public void RightClickPopupMenuPopup(object Sender)
		{
			InitPopupMenuItems();
		}

		/// <summary>
		/// Only the caption column takes the row's font styles; all other columns keep the grid's
		/// font, and rows without a visual row are left unchanged.
		/// </summary>
		public void MvEndlessGetCellFont(object Sender, int ACol, int ARow, Borland.Vcl.TFont AFont)
		{
			CustomVisualRows.TCustomVisualRow AVisualRow = GridRowAsRow(ARow);
			if (AVisualRow != null)
			{
				if (ACol == 0)
					AFont.Style = AVisualRow.GetFontStyles();
			}
		}

		/// <summary>
		/// Saves every column width under FKeyToRegistry: the caption column under "000" and each
		/// other column through its column info, which is found by tag. Nothing is saved without a
		/// key or a row manager.
		/// </summary>
		public void MvEndlessChangedColumnsWidth(object Sender)
		{
			int i;
			int j;
			if (string.IsNullOrEmpty(FKeyToRegistry)||VisualRowManager==null)
				return;
			CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteInteger(FKeyToRegistry,"000",MvEndless.get_ColWidths(0),false);
			// The do/while runs i from 1 to ColCount - 1 inclusive, because j is raised by one to
			// act as the stop value; with ColCount 4, i takes 1, 2 and 3.
			i = 1;
			j = MvEndless.ColCount - 1;
			if (j >= i)
			{
				j++;
				do
				{
					// A tag outside 1..FAvailableColumns.Count has no column info, so that
					// column's width is not saved.
					int ATag = MvEndless.Columns[i].Tag;
					if (ATag > 0 && ATag <= FAvailableColumns.Count)
						((TAvailableColumnInfo) FAvailableColumns[ATag - 1]).SaveWidth(FKeyToRegistry,(Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0,MvEndless.get_ColWidths(i));
					i = i + 1;
				}
				while (i != j);}
		}

		/// <summary>
		/// Nodes come from CreateARMNodeEvent, so the cast holds and the click goes to the node's
		/// row.
		/// </summary>
		public void MvEndlessImageClicked(object Sender, MvModelUnit.TTreeGridNode Node, int Row)
		{
			((TARMTreeGridNode) Node).Row.ImageClicked();
		}

		/// <summary>
		/// Accepts only this frame's own drag object, and only over a row that reports at least one
		/// allowed drop zone for it.
		/// </summary>
		public void MvEndlessDragOver(object Sender, object Source, int X, int Y, Borland.Vcl.TDragState State, ref bool Accept)
		{
			AccountRowManagerTypes.TRowZones RowZones;
			CustomVisualRows.TCustomVisualRow GridRow;
			int Col = 0;
			int RowIndex = 0;
			Accept = false;
			if (AllowDragDrop)
			{
				MvEndless.MouseToCell(X,Y,ref Col,ref RowIndex);
				GridRow = this.GridRowAsRow(RowIndex);
				if (GridRow != null)
				{
					if ((Source is AccountRowManagerDragObjectUnit.TAccountRowManagerDragObject))
					{
						RowZones = GridRow.DragOver(Source as AccountRowManagerDragObjectUnit.TAccountRowManagerDragObject);
						Accept = RowZones != 0;
					}
				}
			}
		}

		/// <summary>
		/// The drop recomputes the allowed zones at the drop point. SelectRowZone may ask the user,
		/// and a false result cancels the drop without changes.
		/// </summary>
		public void MvEndlessDragDrop(object Sender, object Source, int X, int Y)
		{
			AccountRowManagerTypes.TRowZone Zone;
			CustomVisualRows.TCustomVisualRow GridRow;
			CustomVisualRows.TCustomVisualRowManager RowManager;
			int Col = 0;
			int RowIndex = 0;
			// Auto-scroll stops first, even when dropping is not allowed or lands outside a row.
			ScrollTimer.Enabled = false;
			if (AllowDragDrop)
			{
				MvEndless.MouseToCell(X,Y,ref Col,ref RowIndex);
				GridRow = this.GridRowAsRow(RowIndex);
				if (GridRow != null)
				{
					if ((Source is AccountRowManagerDragObjectUnit.TAccountRowManagerDragObject))
					{
						if (SelectRowZone(GridRow.DragOver(Source as AccountRowManagerDragObjectUnit.TAccountRowManagerDragObject),out Zone))
						{
							// The manager is read from the target row before DragDrop runs; its
							// data row manager is the one marked changed afterwards.
							RowManager = GridRow.RowManager;
							GridRow.DragDrop(Source as AccountRowManagerDragObjectUnit.TAccountRowManagerDragObject,Zone);
							RowManager.DataRowManager.Changed = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// With more than one selected node, every selected row goes into a row-list drag object;
		/// otherwise only the row under the grid cursor is dragged. When dragging is not allowed,
		/// DragObject is left as passed in.
		/// </summary>
		public void MvEndlessStartDrag(object Sender, ref Borland.Vcl.TDragObject DragObject)
		{
			int i;
			MvModelUnit.TTreeGridMd ModelMd;
			if (AllowDragDrop)
			{
				ModelMd = (MvModelUnit.TTreeGridMd) MvComponentsModelManager.Model;
				if (ModelMd.SelectedCount > 1)
				{
					int n;
					CustomVisualRows.TCustomVisualRowDragList RowList = new CustomVisualRows.TCustomVisualRowDragList();
					i = 0;
					n = ModelMd.SelectedCount - 1;
					if (n >= i)
					{
						n++;
						do
						{
							RowList.Add(NodeAsRow(ModelMd[i]));
							i = i + 1;
						}
						while (i != n);}
					DragObject = new AccountRowManagerDragObjectUnit.TAccountRowManagerDragObject((Borland.Vcl.TControl) Sender,AccountRowManagerDragObjectUnit.TAccountRowManagerDragKind.armdkRowList,RowList,true);
				}
				else
					DragObject = new AccountRowManagerDragObjectUnit.TAccountRowManagerDragObject((Borland.Vcl.TControl) Sender,AccountRowManagerDragObjectUnit.TAccountRowManagerDragKind.armdkRow,GridRowAsRow(MvEndless.Row),false);
			// Starts auto-scrolling so the user can drag onto rows scrolled out of view.
			InitialiseTimer();
			}
		}

		public void MvEndlessMouseDown(object Sender, Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y)
		{
		}

		/// <summary>
		/// Returning false tells the grid this handler already drew the cell; true leaves the
		/// drawing to the grid. Grid row ARow maps to model visual row ARow - FixedRows.
		/// </summary>
		public bool MvEndlessSpecialDrawCellEvent(object Sender, int ACol, int ARow, Borland.Vcl.TRect ARect, Borland.Vcl.TGridDrawState AState)
		{
			MvModelUnit.TTreeGridMd TGTreeGridModel;
			bool Result = true;
			TGTreeGridModel = (MvModelUnit.TTreeGridMd) MvComponentsModelManager.Model;
			if (TGTreeGridModel != null)
			{
				TARMTreeGridNode Node = (TARMTreeGridNode) TGTreeGridModel.VisualRowToNode(ARow - MvEndless.FixedRows);
				// A column hidden for this node, as recorded by InitNode, is painted as an empty
				// cell.
				if (Node != null?Node.IsColumnHidden(MvEndless.Columns[ACol].Tag):false)
				{
					MvEndless.Canvas.FillRect(ARect);
					Result = false;
				}
				// A caption column whose row has an empty caption shows the row's placeholder text
				// in gray instead of nothing.
				if (Result)
					if (ACol == 0)
					{
						CustomVisualRows.TCustomVisualRow ARow1 = GridRowAsRow(ARow);
						if (ARow1 != null)
							if (string.IsNullOrEmpty(ARow1.Caption))
							{
								MvEndless.Canvas.Font.Color = Borland.Vcl.Units.Graphics.clGrayText;
								MvEndless.DrawText(MvEndless.Canvas,ARect,ARow1.GetEmptyCaption(),Borland.Vcl.TAlignment.taLeftJustify,MvEndless.Columns[ACol].SplitTextInLines);
								Result = false;
							}
					}
			}
			return Result;
		}

		/// <summary>
		/// The column's editor starts disabled and is enabled only if every rule below allows it,
		/// so the early return leaves it read-only. That happens with no node, a column hidden for
		/// this node, or no manager.
		/// </summary>
		public void MvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
		{
			CanSelect = true;
			MvEndlessControlUnit.TMvEndlessColumn EndlessColumn = MvEndless.Columns[ACol];
			EndlessColumn.Control.Enabled = false;
			TARMTreeGridNode aNode = (TARMTreeGridNode) ((MvModelUnit.TTreeGridMd)(MvComponentsModelManager.Model)).VisualRowToNode(ARow - MvEndless.FixedRows);
			TAvailableColumnInfo columnInfo;
			int ColIndex;
			ColIndex = EndlessColumn.Tag;
			if ((aNode == null || aNode.IsColumnHidden(ColIndex))||FVisualRowManager==null)
				return;
			if (ColIndex > 0 && ColIndex <= FAvailableColumns.Count)
			{
				columnInfo = (TAvailableColumnInfo) FAvailableColumns[ColIndex - 1];
				// Read-only columns stay disabled. Non-metadata columns also need the row to carry
				// the attribute, and under a cash-flow manager only the adjust-value columns are
				// editable.
				EndlessColumn.Control.Enabled = (columnInfo.VisualOptions & (RowAttributeUnit.TRowAttributeVisualOptions.ravoReadOnly)) == 0;
				string ColId = columnInfo.AttributeId;
				CustomVisualRows.TCustomVisualRow aRow = this.NodeAsRow(aNode);
				RowAttributeUnit.IRowAttribute rowAttribute;
				if (aRow.RowAttributes != null)
					rowAttribute = aRow.RowAttributes.ContainsId(ColId);
				else
					rowAttribute = null;
				if (columnInfo.IsMetaDataColumn==false)
					EndlessColumn.Control.Enabled = EndlessColumn.Control.Enabled && rowAttribute != null;
				RowAttributeUnit.IRowAttributeMetaData metaData;
				Borland.Vcl.TStrings listValues;
				if (VisualRowManager is CashFlowVisualRows.TCashFlowVisualRowManager)
				{
					EndlessColumn.Control.Enabled = columnInfo.ColumnType==TAvailableColumnType.actCashFlowAdjustValue;
				}
				if (EndlessColumn.Control.Enabled)
				{
					// Outside cash-flow managers, a non-metadata list column reaches GetListValues
					// only when rowAttribute is non-null, because of the check above. Metadata
					// columns take their list from the metadata at the column's index.
					if (columnInfo.DataKind == RowAttributeUnit.TRowAttributeDataKind.radkListSelect)
						{
							if (columnInfo.IsMetaDataColumn)
							{
								metaData = GetMetadata(columnInfo.AttributeId);
								listValues = metaData.GetListValues(FVisualRowManager.Language,columnInfo.MetaDataIndex);
							}
							else
								listValues = rowAttribute.GetListValues(FVisualRowManager.Language);
							if (listValues != null)
								((MvModelViewControlsUnit.TStrMvComboBox) EndlessColumn.Control).Items.Assign(listValues);
						}
				}
			}
		}

		/// <summary>
		/// Does nothing while several rows are selected, because GetSelectedRow then returns null.
		/// </summary>
		public void MvEndlessDblClick(object Sender)
		{
			CustomVisualRows.TCustomVisualRow Row = this.GetSelectedRow();
			if (Row != null)
			{
				bool Result = true;
				if (FOnDblClickRow != null)
					FOnDblClickRow(Row,ref Result);
				if (Result)
					Row.DblClickRow();
			}
		}

		/// <summary>
		/// Handles right-clicks on header rows only (row below FixedRows and not negative);
		/// elsewhere Handled stays false so the normal popup can appear. The menu holds a Hide item
		/// for the clicked column, if it has a column info, then one checked item per available
		/// column.
		/// </summary>
		public void MvEndlessContextPopup(object Sender, Borland.Vcl.TPoint MousePos, ref bool Handled)
		{
			TColumnMenuItem MenuItem;
			TAvailableColumnInfo Info;
			int ColIndex;
			int ACol = 0;
			int ARow = 0;
			MvEndless.MouseToCell(MousePos.X,MousePos.Y,ref ACol,ref ARow);
			if (ARow < MvEndless.FixedRows && ARow >= 0)
			{
				ColumnsPopupMenu.Items.Clear();
				ColIndex = MvEndless.Columns[ACol].Tag;
				if (ColIndex > 0 && ColIndex <= FAvailableColumns.Count)
				{
					Info = (TAvailableColumnInfo) FAvailableColumns[ColIndex - 1];
					MenuItem = new TColumnMenuItem(this);
					MenuItem.Caption = Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:HideTreeColumnStr") +" " + Info.Caption;
					MenuItem.Column = Info;
					MenuItem.OnClick = ColumnsPopupMenuOnClick;
					ColumnsPopupMenu.Items.Add(MenuItem);
					ColumnsPopupMenu.Items.Add(Borland.Vcl.Units.Menus.NewLine());
				}
				// Every available column is listed, hidden ones included, so the user can switch
				// them back on; each item toggles through ColumnsPopupMenuOnClick.
				for (int i = 0; i <= FAvailableColumns.Count - 1; i++)
				{
					Info = (TAvailableColumnInfo) FAvailableColumns[i];
					MenuItem = new TColumnMenuItem(this);
					MenuItem.Caption = Info.Caption;
					MenuItem.Checked = Info.Visible;
					MenuItem.Column = Info;
					MenuItem.OnClick = ColumnsPopupMenuOnClick;
					ColumnsPopupMenu.Items.Add(MenuItem);
				}
				// MousePos comes in grid client coordinates, but Popup needs screen coordinates.
				MousePos = MvEndless.ClientToScreen(MousePos);
				ColumnsPopupMenu.Popup(MousePos.X,MousePos.Y);
				Handled = true;
			}
		}

		/// <summary>
		/// Scrolls the grid one line while the cursor is within 25 pixels of its top or bottom
		/// edge. It sends WM_VSCROLL with SB_LINEUP (zero) or SB_LINEDOWN, and speeds up the longer
		/// it runs.
		/// </summary>
		public void ScrollTimerTimer(object Sender)
		{
			int ScrollZone;
			Borland.Vcl.TPoint MousePos;
			ScrollZone = 25;
			Borland.Vcl.Units.Windows.GetCursorPos(out MousePos);
			MousePos = MvEndless.ScreenToClient(MousePos);
			if (Borland.Vcl.Units.Math.InRange(MousePos.X,0,MvEndless.Width))
			{
				if (MousePos.Y < ScrollZone)
				{
					Borland.Vcl.Units.Windows.SendMessage(MvEndless.Handle,Borland.Vcl.Units.Windows.WM_VSCROLL,System.IntPtr.Zero,System.IntPtr.Zero);
				}
				else
					if (MousePos.Y > MvEndless.Height - ScrollZone)
				{
					Borland.Vcl.Units.Windows.SendMessage(MvEndless.Handle,Borland.Vcl.Units.Windows.WM_VSCROLL,new System.IntPtr(Borland.Vcl.Units.Windows.SB_LINEDOWN),System.IntPtr.Zero);
				}
				else
				{
					// Once the cursor leaves both edge zones, the interval and tick count reset,
					// so scrolling starts slowly again next time.
					InitialiseTimer();
					return;
				}
				// Every eighth tick up to tick 48 the interval becomes 5/6 of itself. From 250 ms
				// it goes 208, 173, 144, 120, 100 and finally 83 ms; after 50 ticks it stays
				// there.
				if (FScrollCount < 50)
				{
					FScrollCount++;
					if ((FScrollCount % 8) == 0)
					{
						ScrollTimer.Interval = Borland.Vcl.Units.Windows.MulDiv(ScrollTimer.Interval,5,6);
					}
				}
				// On Windows major versions below 6 the whole grid is repainted after each scroll
				// step.
				if (Borland.Vcl.Units.SysUtils.Win32MajorVersion < 6)
				{
					MvEndless.Invalidate();
				}
			}
		}

		public void MvEndlessEndDrag(object Sender, object Target, int X, int Y)
		{
			ScrollTimer.Enabled = false;
		}

		/// <summary>
		/// Resets the tick count and interval to 250 ms and enables the timer; drag start and
		/// leaving the edge zones both go through here.
		/// </summary>
		internal void InitialiseTimer()
		{
			FScrollCount = 0;
			ScrollTimer.Interval = 250;
			ScrollTimer.Enabled = true;
			ScrollTimer.OnTimer = ScrollTimerTimer;
		}

		/// <summary>
		/// Toggles and stores the column's visibility, then rebuilds only the grid columns. The
		/// model columns and tags are unchanged, so cell bindings stay valid.
		/// </summary>
		internal void ColumnsPopupMenuOnClick(object Sender)
		{
			TColumnMenuItem MenuItem = (TColumnMenuItem) Sender;
			MenuItem.Column.ToggleVisible(FKeyToRegistry,(Borland.Vcl.TComponentHelper.get_ComponentState(MenuItem) & Borland.Vcl.TComponentState.csDesigning) != 0);
			InitMvEndlessColumns();
		}

		/// <summary>
		/// Finds the column info for a virtual cell. The column number is the position of the
		/// cell's column model inside the grid model, and since 0 is the caption, column 3 maps to
		/// FAvailableColumns[2]. VirtualData must also be set, which AddChildren does for each data
		/// cell.
		/// </summary>
		internal bool ValidVirtualData(MvModelUnit.TFldMd Md, out int ColIndex, out TAvailableColumnInfo ColumnInfo)
		{
			bool Result;
			ColIndex = Md.Owner.Owner.IndexOf(Md.Owner);
			Result = Md.VirtualData != null && ColIndex > 0 && ColIndex <= FAvailableColumns.Count;
			if (Result)
				ColumnInfo = (TAvailableColumnInfo) FAvailableColumns[ColIndex - 1];
			else
				ColumnInfo = null;
			return Result;
		}

		/// <summary>
		/// Returns an empty string for cells without a valid column or node, so those cells show
		/// nothing.
		/// </summary>
		internal string GetVirtualStrDataEvent(MvModelUnit.TStrMd Md)
		{
			int ColIndex;
			TAvailableColumnInfo ColumnInfo;
			if (ValidVirtualData(Md,out ColIndex,out ColumnInfo))
				return ((TARMTreeGridNode) Md.VirtualData).GetStringData(ColIndex,ColumnInfo);
			else
				return "";
		}

		/// <summary>
		/// Writes go to the node, and through it to the row; invalid cells silently drop the value.
		/// </summary>
		internal void SetVirtualStrDataEvent(MvModelUnit.TStrMd Md, string Value)
		{
			int ColIndex;
			TAvailableColumnInfo ColumnInfo;
			if (ValidVirtualData(Md,out ColIndex,out ColumnInfo))
				((TARMTreeGridNode) Md.VirtualData).SetStringData(ColIndex,ColumnInfo,Value);
		}

		/// <summary>
		/// Returns false for cells without a valid column or node.
		/// </summary>
		internal bool GetVirtualBoolDataEvent(MvModelUnit.TBoolMd Md)
		{
			int ColIndex;
			TAvailableColumnInfo ColumnInfo;
			if (ValidVirtualData(Md,out ColIndex,out ColumnInfo))
				return ((TARMTreeGridNode) Md.VirtualData).GetBoolData(ColIndex,ColumnInfo);
			else
				return false;
		}

		/// <summary>
		/// Only the Boolean value is passed on to the node; State is not used here.
		/// </summary>
		internal void SetVirtualBoolDataEvent(MvModelUnit.TBoolMd Md, bool Value, Borland.Vcl.TCheckBoxState State)
		{
			int ColIndex;
			TAvailableColumnInfo ColumnInfo;
			if (ValidVirtualData(Md,out ColIndex,out ColumnInfo))
				((TARMTreeGridNode) Md.VirtualData).SetBoolData(ColIndex,ColumnInfo,Value);
		}

		/// <summary>
		/// Returns 0.0 for cells without a valid column or node.
		/// </summary>
		internal double GetVirtualFloatDataEvent(MvModelUnit.TFloatMd Md)
		{
			int ColIndex;
			TAvailableColumnInfo ColumnInfo;
			if (ValidVirtualData(Md,out ColIndex,out ColumnInfo))
				return ((TARMTreeGridNode) Md.VirtualData).GetFloatData(ColIndex,ColumnInfo);
			else
				return 0.0;
		}

		/// <summary>
		/// Float writes come from value column editors and go to the node; invalid cells drop the
		/// value.
		/// </summary>
		internal void SetVirtualFloatDataEvent(MvModelUnit.TFloatMd Md, double Value)
		{
			int ColIndex;
			TAvailableColumnInfo ColumnInfo;
			if (ValidVirtualData(Md,out ColIndex,out ColumnInfo))
				((TARMTreeGridNode) Md.VirtualData).SetFloatData(ColIndex,ColumnInfo,Value);
		}

		/// <summary>
		/// Fills one node from its row: caption, image and one column entry per available column,
		/// in tag order, so the node's column k belongs to tag k + 1. With DoAddChildren the node's
		/// subtree is rebuilt from the row's children.
		/// </summary>
		internal void InitNode(TARMTreeGridNode aNode, CustomVisualRows.TCustomVisualRow aRow, bool DoAddChildren)
		{
			// A row that is not visible loses its node rather than getting an empty one.
			if (!aRow.Visible)
				aNode.Free();
			else
			{
				// Old children are removed before the fields are set, so the AddChildren call at
				// the end does not duplicate them.
				if (DoAddChildren)
					aNode.DeleteChildren();
				aNode.Row = aRow;
				((MvModelUnit.TStrMd) aNode.GetCell(0)).Value = aRow.Caption;
				// Built-in image kinds use fixed indices 0, 1 and 2; owner-defined images are
				// looked up in FIndexMap, which falls back to 0.
				switch (aRow.ImageKind) {
					case CustomVisualRows.TImageKind.ikNone :
						aNode.ImageIndex = 0;
						break;
					case CustomVisualRows.TImageKind.ikUnchecked :
						aNode.ImageIndex = 1;
						break;
					case CustomVisualRows.TImageKind.ikChecked :
						aNode.ImageIndex = 2;
						break;
					case CustomVisualRows.TImageKind.ikOwnerDefined :
						aNode.ImageIndex = FIndexMap.GetIndex(aRow.OwnerDefinedImageId,0);
						break;
					default :
						aNode.ImageIndex = 0;
						break;
				}
				// Column entries are rebuilt from scratch, so a node re-initialized after a column
				// change matches the new FAvailableColumns.
				aNode.ClearColumns();
				TAvailableColumnInfo Info;
				for (int i = 0; i <= FAvailableColumns.Count - 1; i++)
				{
					Info = (TAvailableColumnInfo) FAvailableColumns[i];
					// Attribute columns are hidden when the row has no attribute set at all.
					// Non-metadata columns are also hidden when the row lacks that attribute;
					// metadata columns are shown whenever the row has attributes.
					if (!string.IsNullOrEmpty(Info.AttributeId))
						if (aRow.RowAttributes != null)
							if (Info.IsMetaDataColumn)
								aNode.AddColumnData(false);
							else
							{
								RowAttributeUnit.IRowAttribute anAttribute;
								anAttribute = aRow.RowAttributes.ContainsId(Info.AttributeId);
								if (anAttribute != null)
									aNode.AddColumnData(false);
								else
									aNode.AddHiddenColumn();
							}
						else
							aNode.AddHiddenColumn();
					else
					{
						// Columns without an attribute id are chosen by type. Category columns
						// always show; value and changed-value columns show only when the row
						// shows values; cash-flow adjust columns also need a TCashFlowVisualRow.
						switch (Info.ColumnType) 
						{
							case TAvailableColumnType.actCategory:
								{
									aNode.AddColumnData(false);
									break;
								}
							case TAvailableColumnType.actValue:
							case TAvailableColumnType.actChangedValue:
								{
									if (aRow.GetShowValues())
										aNode.AddColumnData(false);
									else
										aNode.AddHiddenColumn();
									break;
								}
							case TAvailableColumnType.actCashFlowAdjustValue:
								{
									if (aRow is CashFlowVisualRows.TCashFlowVisualRow && aRow.GetShowValues())
										aNode.AddColumnData(false);
									else
										aNode.AddHiddenColumn();
									break;
								}
						}
						}
				}
				if (DoAddChildren)
					AddChildren(aNode,aRow);
				// Restores the row's stored expanded state and raises FExpandLevel to at least one
				// below this node; a node at Level 2 makes it at least 3.
				if (aRow.Expanded && aNode.HasChildren())
				{
					aNode.Expanded = aRow.Expanded;
					this.FExpandLevel = Borland.Vcl.Units.Math.MaxIntValue(new int[]{aNode.Level + 1,FExpandLevel});
				}
			}
		}

		/// <summary>
		/// Rebuilds the whole column set: grid columns, model columns and FAvailableColumns, then
		/// the grid editors through InitMvEndlessColumns. With no manager, everything except the
		/// caption column is removed and nothing is added.
		/// </summary>
		internal void InitColumns()
		{
			TAvailableColumnInfo aInfo;
			MvModelUnit.TTreeGridMd TreeGridModel;
			CustomVisualRows.TColumnInfo columnInfo;
			int ValueIndex;
			RowAttributeUnit.IRowAttributeMetaData metaData;
			MvEndless.BeginUpdate();
			try
			{
				// The loop's step deletes the last grid column and its body first frees that
				// column's editor, so each extra column goes with its control.
				for (;MvEndless.ColCount > 1; MvEndless.Columns.Delete(MvEndless.ColCount - 1))
					MvEndless.Columns[MvEndless.ColCount - 1].Control.Free();
				TreeGridModel = (MvModelUnit.TTreeGridMd) MvComponentsModelManager.Model;
				// Model column 0 is the caption model from CreateGridNode and is kept.
				while (TreeGridModel.ModelCount() > 1)
					TreeGridModel.DeleteModel(TreeGridModel.ModelCount() - 1,true);
				FAvailableColumns.Clear();
				if (FVisualRowManager == null)
				{
					return;
				}
				// Tags start at 1 and advance only for columns actually added, so they stay
				// consecutive and match model column positions.
				int ColumnTag = 1;
				for (int i = 0; i <= FVisualRowManager.ColumnsInfo.Count - 1; i++)
				{
					columnInfo = (CustomVisualRows.TColumnInfo) FVisualRowManager.ColumnsInfo[i];
					if (columnInfo.Visible)
					{
						if (columnInfo.IsMetadataColumn)
							metaData = GetMetadata(columnInfo.Attribute.GetId());
						else
							metaData = null;
						aInfo = new TAvailableColumnInfo(columnInfo,ColumnTag,metaData);
						switch (aInfo.DataKind) 
						{
							case RowAttributeUnit.TRowAttributeDataKind.radkString:
								AddString(this,TreeGridModel,aInfo);
								break;
							case RowAttributeUnit.TRowAttributeDataKind.radkBoolean:
								AddBoolean(this,TreeGridModel,aInfo);
								break;
							case RowAttributeUnit.TRowAttributeDataKind.radkListSelect:
								AddListSelect(this,TreeGridModel,aInfo);
								break;
							case RowAttributeUnit.TRowAttributeDataKind.radkButton:
								AddButton(TreeGridModel,aInfo);
								break;
							case RowAttributeUnit.TRowAttributeDataKind.radkButtonWithText:
								AddButtonWithText(this,TreeGridModel,aInfo);
								break;
							// Data kinds this frame cannot show free the info and set aInfo to
							// null, so no model column is added and the tag is not advanced.
							case RowAttributeUnit.TRowAttributeDataKind.radkNothing:
							default:
								{
									object TempInfo;
									TempInfo = aInfo;
									Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempInfo);
									aInfo = TempInfo as TAvailableColumnInfo;
									break;
								}
						}
						if (aInfo != null)
						{
							if (columnInfo.IsMetadataColumn)
								aInfo.Caption = metaData.GetColumnCaption(FVisualRowManager.Language,columnInfo.DataIndex);
							else
								aInfo.Caption = columnInfo.Attribute.GetColumnCaption(FVisualRowManager.Language);
							// Each column's visibility comes from the settings under
							// FKeyToRegistry; it is read here only, and ColumnsPopupMenuOnClick
							// changes it.
							aInfo.InitVisible(FKeyToRegistry,(Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0);
							FAvailableColumns.Add(aInfo);
							ColumnTag++;
						}
					}
				}
				// Value columns follow the attribute columns. Cash-flow managers get closing and
				// opening balances, each followed by an editable adjust column, for year indices 0
				// and 1. The Disabled argument makes the balance columns read-only.
				if (FVisualRowManager.ShowValues && ShowValues)
				{
					if (FVisualRowManager is CashFlowVisualRows.TCashFlowVisualRowManager)
					{
						AddValueColumn(this,Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:ClosingBalanceStr"),true,ColumnTag,TreeGridModel,TAvailableColumnType.actValue,0,100);
						AddValueColumn(this,Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:AdjustCashFlowStr"),false,ColumnTag + 1,TreeGridModel,TAvailableColumnType.actCashFlowAdjustValue,0,100);
						AddValueColumn(this,Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:OpeningBalanceStr"),true,ColumnTag + 2,TreeGridModel,TAvailableColumnType.actValue,1,100);
						AddValueColumn(this,Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:AdjustCashFlowStr"),false,ColumnTag + 3,TreeGridModel,TAvailableColumnType.actCashFlowAdjustValue,1,100);
					}
					else
					{
						// Other managers get closing (year 0), change (year -1) and opening (year
						// 1), then one balance column per further value index up to
						// ValueColumnCount - 1.
						AddValueColumn(this,Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:ClosingBalanceStr"),true,ColumnTag,TreeGridModel,TAvailableColumnType.actValue,0,100);
						AddValueColumn(this,Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:ChangeBalanceStr"),true,ColumnTag + 1,TreeGridModel,TAvailableColumnType.actChangedValue,-1,100);
						AddValueColumn(this,Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:OpeningBalanceStr"),true,ColumnTag + 2,TreeGridModel,TAvailableColumnType.actValue,1,100);
						int n;
						// Year index v gets tag ColumnTag + 1 + v, which continues the run after
						// the first three. With ColumnTag 4 and ValueColumnCount 4, the tags are
						// 4, 5, 6, then 7 for index 2 and 8 for index 3.
						ValueIndex = 2;   
						n = FVisualRowManager.ValueColumnCount - 1;
						if (n >= ValueIndex)
						{
							n++;
							do
							{
								AddValueColumn(this,Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:BalanceStr"),new object[]{Borland.Vcl.Units.SysUtils.IntToStr(ValueIndex)}),true,ColumnTag + 1 + ValueIndex,TreeGridModel,TAvailableColumnType.actValue,ValueIndex,100);
								ValueIndex = ValueIndex + 1;
							}
							while (ValueIndex != n);}
					}
				}
				InitMvEndlessColumns();
			}
			finally
			{
				MvEndless.EndUpdate();
			}
		}

		/// <summary>
		/// Rebuilds only the grid's editor columns from the visible entries of FAvailableColumns;
		/// the model is not touched. Hidden entries get no grid column, which is why grid columns
		/// carry their tag.
		/// </summary>
		internal void InitMvEndlessColumns()
		{
			TAvailableColumnInfo columnInfo;
			MvEndlessControlUnit.TMvEndlessColumn Column;
			MvEndless.BeginUpdate();
			try
			{
				for (;MvEndless.ColCount > 1; MvEndless.Columns.Delete(MvEndless.ColCount - 1))
					MvEndless.Columns[MvEndless.ColCount - 1].Control.Free();
				// The caption column width is read from settings outside design time when a key is
				// set; its current width is the default.
				if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0 && !string.IsNullOrEmpty(FKeyToRegistry))
					MvEndless.Columns[0].Width = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadInteger(FKeyToRegistry,"000",MvEndless.Columns[0].Width,false);
				if (FVisualRowManager == null)
				{
					return;
				}
				int n;
				n = FAvailableColumns.Count - 1;
				for (int i = 0; i <= n; i++)
				{
					columnInfo = (TAvailableColumnInfo) FAvailableColumns[i];
					if (columnInfo.Visible)
					{
						// radkNothing is the data kind that gets a float editor, the one used for
						// the value columns.
						switch (columnInfo.DataKind) 
						{
							case RowAttributeUnit.TRowAttributeDataKind.radkNothing:
								{
									Column = AddFloatMvEdit(this,columnInfo);
									break;
								}
							case RowAttributeUnit.TRowAttributeDataKind.radkString:
								{
									Column = AddStringMvEdit(this,columnInfo);
									break;
								}
							case RowAttributeUnit.TRowAttributeDataKind.radkBoolean:
								{
									Column = AddCheckBox(this,columnInfo);
									break;
								}
							case RowAttributeUnit.TRowAttributeDataKind.radkListSelect:
								{
									Column = AddComboBox(this,columnInfo);
									break;
								}
							case RowAttributeUnit.TRowAttributeDataKind.radkButton:
								{
									Column = AddButtonEdit(this,columnInfo);
									break;
								}
							case RowAttributeUnit.TRowAttributeDataKind.radkButtonWithText:
								{
									Column = AddStrPicker(this,columnInfo);
									break;
								}
							default:
								Column = null;
								break;
						}
						if (Column != null)
						{
							// Tag, caption, stored width and alignment are applied to the new
							// column. Right alignment wins over center, and anything else is
							// left-aligned.
							Column.Tag = columnInfo.TagValue;
							Column.Caption = columnInfo.Caption;
							Column.Width = columnInfo.GetWidth(FKeyToRegistry,(Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0);
							if ((columnInfo.VisualOptions & RowAttributeUnit.TRowAttributeVisualOptions.ravoAlignRight) != 0)
								Column.Alignment = Borland.Vcl.TAlignment.taRightJustify;
							else
								if ((columnInfo.VisualOptions & RowAttributeUnit.TRowAttributeVisualOptions.ravoAlignCenter) != 0)
									Column.Alignment = Borland.Vcl.TAlignment.taCenter;
								else
									Column.Alignment = Borland.Vcl.TAlignment.taLeftJustify;
							// This only sets the initial state; MvEndlessSelectCell decides per
							// cell whether the editor is enabled.
							Column.Control.Enabled = (columnInfo.VisualOptions & RowAttributeUnit.TRowAttributeVisualOptions.ravoReadOnly) == 0;
						}
					}
				}
			}
			finally
			{
				MvEndless.EndUpdate();
			}
		}

		/// <summary>
		/// Builds the expected column set again without touching the grid or model and compares it
		/// tag by tag with FAvailableColumns. It returns true only when every column matches and
		/// the counts are equal, which lets vrmcUpdateAll skip a column rebuild.
		/// </summary>
		internal bool ValidateColumns()
		{
			CustomVisualRows.TColumnInfo columnInfo;
			bool Result = false;
			if (FVisualRowManager != null)
			{
				TAvailableColumnInfo aInfo;
				RowAttributeUnit.IRowAttributeMetaData metaData;
				int ColumnTag = 1;
				bool ValuesValid = true;
				int n;
				n = FVisualRowManager.ColumnsInfo.Count - 1;
				int i = 0;
				if (n >= i)
				{
					n++;
					do
					{
						columnInfo = (CustomVisualRows.TColumnInfo) FVisualRowManager.ColumnsInfo[i];
						if (columnInfo.Visible)
						{
							// More visible columns than existing entries means the set has grown,
							// so the check fails at once.
							if (ColumnTag > FAvailableColumns.Count)
							{
								return Result;
							}
							if (columnInfo.IsMetadataColumn)
								metaData = GetMetadata(columnInfo.Attribute.GetId());
							else
								metaData = null;
							aInfo = new TAvailableColumnInfo(columnInfo,ColumnTag,metaData);
							switch (aInfo.DataKind) 
							{
								case RowAttributeUnit.TRowAttributeDataKind.radkString:
								case RowAttributeUnit.TRowAttributeDataKind.radkBoolean:
								case RowAttributeUnit.TRowAttributeDataKind.radkListSelect:
								case RowAttributeUnit.TRowAttributeDataKind.radkButton:
								case RowAttributeUnit.TRowAttributeDataKind.radkButtonWithText:
									break;
								default:
									{
										object TempInfo;
										TempInfo = aInfo;
										Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempInfo);
										aInfo = TempInfo as TAvailableColumnInfo;
										break;
									}
							}
							if (aInfo != null)
							{
								if (columnInfo.IsMetadataColumn)
									aInfo.Caption = metaData.GetColumnCaption(FVisualRowManager.Language,columnInfo.DataIndex);
								else
									aInfo.Caption = columnInfo.Attribute.GetColumnCaption(FVisualRowManager.Language);
								aInfo.InitVisible(FKeyToRegistry,(Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0);
								// Each temporary info is freed whether it matches or not; the
								// first mismatch ends the check.
								if (!(aInfo.Equal(((TAvailableColumnInfo) FAvailableColumns[ColumnTag - 1]))))
								{
									aInfo.Free();
									return Result;
								}
								aInfo.Free();
								ColumnTag++;
							}
						}
						i++;
					}
					while (i != n);}
				// Repeats the value column sequence of InitColumns in the same order;
				// ValidateValueColumn advances ColumnTag itself, so tags line up with those
				// InitColumns assigned.
				if (FVisualRowManager.ShowValues && ShowValues)
				{
					if (FVisualRowManager is CashFlowVisualRows.TCashFlowVisualRowManager)
					{
						ValuesValid &= ValidateValueColumn(this,Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:ClosingBalanceStr"),true,ref ColumnTag,TAvailableColumnType.actValue,0,100);
						ValuesValid &= ValidateValueColumn(this,Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:AdjustCashFlowStr"),false,ref ColumnTag,TAvailableColumnType.actCashFlowAdjustValue,0,100);
						ValuesValid &= ValidateValueColumn(this,Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:OpeningBalanceStr"),true,ref ColumnTag,TAvailableColumnType.actValue,1,100);
						ValuesValid &= ValidateValueColumn(this,Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:AdjustCashFlowStr"),false,ref ColumnTag,TAvailableColumnType.actCashFlowAdjustValue,1,100);
					}
					else
					{
						ValuesValid &= ValidateValueColumn(this,Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:ClosingBalanceStr"),true,ref ColumnTag,TAvailableColumnType.actValue,0,100);
						ValuesValid &= ValidateValueColumn(this,Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:ChangeBalanceStr"),true,ref ColumnTag,TAvailableColumnType.actChangedValue,-1,100);
						ValuesValid &= ValidateValueColumn(this,Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:OpeningBalanceStr"),true,ref ColumnTag,TAvailableColumnType.actValue,1,100);
						n = FVisualRowManager.ValueColumnCount - 1;
						i = 2;
						if (n >= i)
						{
							n++;
							do
							{
								ValuesValid &= ValidateValueColumn(this,Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:BalanceStr"),new object[]{Borland.Vcl.Units.SysUtils.IntToStr(i)}),true,ref ColumnTag,TAvailableColumnType.actValue,i,100);
								i++;
							}
							while (i != n);}
					}
				}
				// The count check catches existing extra columns. If 7 columns were validated,
				// ColumnTag is 8 and FAvailableColumns must hold exactly 7.
				Result = ValuesValid && ColumnTag - 1 == FAvailableColumns.Count;
			}
			return Result;
		}

		/// <summary>
		/// Lists only used attribute menu items; an item whose CreateMenuItem returns null is
		/// skipped.
		/// </summary>
		internal void InitPopupMenu()
		{
			RightClickPopupMenu.Items.Clear();
			if (VisualRowManager != null)
			{
				int i;
				AttributeMenuItems.TAttributeMenuItemList AttributeMenuItems = VisualRowManager.DataRowManager.AttributeMenuItems;
				i = 0;
				int n;
				n = AttributeMenuItems.Count - 1;
				if (n >= i)
				{
					n++;
					do
					{
						if (AttributeMenuItems[i].Used)
						{
							Borland.Vcl.TMenuItem mi;
							mi = AttributeMenuItems[i].CreateMenuItem();
							if (mi != null)
								RightClickPopupMenu.Items.Add(mi);
						}
						i = i + 1;
					}
					while (i != n);}
			}
		}

		/// <summary>
		/// Collects the selected rows into a temporary list so the attribute menu items can update
		/// the popup for that selection; the list is freed afterwards.
		/// </summary>
		internal void InitPopupMenuItems()
		{
			int i;
			if (FVisualRowManager != null)
			{
				CustomVisualRows.TCustomVisualRowDragList VisualRowList;
				MvModelUnit.TTreeGridMd ModelMd = (MvModelUnit.TTreeGridMd) MvComponentsModelManager.Model;
				VisualRowList = new CustomVisualRows.TCustomVisualRowDragList();
				i = 0;
				int n;
				n = ModelMd.SelectedCount - 1;
				if (n >= i)
				{
					n++;
					do
					{
						VisualRowList.Add(NodeAsRow(ModelMd[i]));
						i = i + 1;
					}
					while (i != n);}
				FVisualRowManager.DataRowManager.AttributeMenuItems.UpdateMenuItems(RightClickPopupMenu,VisualRowList,FVisualRowManager);
				VisualRowList.Free();
			}
		}

		/// <summary>
		/// Re-initializes every node without rebuilding children, refreshing each node's caption,
		/// image and column entries after metadata columns change.
		/// </summary>
		internal void UpdateMetadataColumns()
		{
			TARMTreeGridNode RootNode = (TARMTreeGridNode) ((MvModelUnit.TTreeGridMd) MvComponentsModelManager.Model).RootNode;
			for (int i = 0; i <= RootNode.ChildCount - 1; i++)
				Update(this,(TARMTreeGridNode) RootNode.get_Children(i));
		}

		/// <summary>
		/// Adds a node for each visible visual row among aRow's children; InitNode then fills each
		/// new node's subtree. Children that are not visual rows are skipped.
		/// </summary>
		internal void AddChildren(MvModelUnit.TTreeGridNode aNode, CustomVisualRows.TCustomVisualRow aRow)
		{
			for (int i = 0; i <= aRow.ChildCount - 1; i++)
			{
				if (aRow.get_Children(i) is CustomVisualRows.TCustomVisualRow)
				{
					TARMTreeGridNode chidNode;
					int columnCount;
					CustomVisualRows.TCustomVisualRow aChildRow = (CustomVisualRows.TCustomVisualRow) aRow.get_Children(i);
					// With HideEmptyRows and ShowValues both on, a child is left out when neither
					// it nor any descendant has a nonzero first or second value.
					if (!FHideEmptyRows || !FShowValues || HasValuesRecursive(aChildRow))
						if (aChildRow.Visible)
						{
							chidNode = (TARMTreeGridNode) aNode.AddChild();
							InitNode(chidNode,aRow.get_Children(i) as CustomVisualRows.TCustomVisualRow,true);
							columnCount = 1;
							// Links cells 1..Count to their node so the virtual data handlers can
							// find the node and row; without this every data cell would read as
							// empty.
							for (int n = FAvailableColumns.Count; columnCount <= n ; columnCount++)
							{
								chidNode.GetCell(columnCount).VirtualData = chidNode;
							}
						}
				}
			}
		}

		/// <summary>
		/// Swaps the row manager and rebuilds the frame around it. The old manager keeps its top
		/// row and selected row, so reassigning it later restores both positions. Passing null
		/// empties the grid.
		/// </summary>
		internal void SetVisualRowManager([System.Runtime.InteropServices.In] CustomVisualRows.TCustomVisualRowManager Value)
		{
			// Any open in-place edit is ended before the model it is bound to is rebuilt.
			MvComponentsView.StopEditing();
			if (FVisualRowManager != null)
			{
				FVisualRowManager.RemoveObserver(VisualRowManagerNotification);
				FVisualRowManager.SetLastSelectedTopIndex(MvEndless.TopRow);
				FVisualRowManager.SetLastSelectedRow(GetSelectedRow());
			}

			FVisualRowManager = Value;
			int LastTopIndex = 0;
			CustomVisualRows.TCustomVisualRowProxy LastRowProxy = null;
			// The last selected row is captured as a proxy before FillTree replaces all nodes, and
			// the proxy resolves it again afterwards.
			if (FVisualRowManager != null)
			{
				LastTopIndex = FVisualRowManager.GetLastSelectedTopIndex();
				CustomVisualRows.TCustomVisualRow currentRow = FVisualRowManager.GetLastSelectedRow();
				if (currentRow != null)
					LastRowProxy = currentRow.CreateRowProxy();
			}

			// Order matters: columns must exist before nodes get their column entries, and the
			// tree must be filled before a row can be selected.
			InitColumns();
			InitPopupMenu();
			FillTree();
			// Without a saved row, the first child of the root is selected when there is one; the
			// observer is attached only after rebuilding and selecting.
			if (FVisualRowManager != null)
			{
				if (LastRowProxy != null)
				{
					MvEndless.TopRow = LastTopIndex;
					SelectRow(LastRowProxy.GetRow(FVisualRowManager));
					LastRowProxy.Free();
				}
				else
				{
					if (((CustomVisualRows.TCustomVisualRow) FVisualRowManager.Root).HasChildren())
					{
						SelectRow((CustomVisualRows.TCustomVisualRow) FVisualRowManager.Root.get_Children(0));
					}
				}
				FVisualRowManager.AddObserver(VisualRowManagerNotification);
			}
		}

		/// <summary>
		/// Walks every node from the root in GetNextRow order and returns the first whose row
		/// equals aRow, or null. The cost grows with the number of nodes, and callers such as
		/// Refocus may call it once per ancestor.
		/// </summary>
		internal MvModelUnit.TTreeGridNode FindNode(CustomVisualRows.TCustomVisualRow aRow)
		{
			TARMTreeGridNode aNode;
			MvModelUnit.TTreeGridNode Result = null;
			if (aRow != null)
			{
				aNode = (TARMTreeGridNode) ((MvModelUnit.TTreeGridMd) MvComponentsModelManager.Model).RootNode;
				if (aNode != null)
					do
						{
							if (object.Equals(aNode.Row,aRow))
							{
								Result = aNode;
								break;
							}					
						aNode = (TARMTreeGridNode) aNode.GetNextRow();
					}
					while (aNode != null);}
			return Result;
		}

		/// <summary>
		/// A single allowed zone is taken directly. For any other combination the zone dialog picks
		/// the zone and supplies the result, and a false result cancels the caller's drop.
		/// </summary>
		internal bool SelectRowZone(AccountRowManagerTypes.TRowZones RowZones, out AccountRowManagerTypes.TRowZone Zone)
		{
			bool Result = true;
			if (RowZones==AccountRowManagerTypes.TRowZones.rzBefore)
				Zone = AccountRowManagerTypes.TRowZone.rzBefore;
			else
				if (RowZones == AccountRowManagerTypes.TRowZones.rzAsChild)
				Zone = AccountRowManagerTypes.TRowZone.rzAsChild;
			else
				if (RowZones == AccountRowManagerTypes.TRowZones.rzAfter)
				Zone = AccountRowManagerTypes.TRowZone.rzAfter;
			else
				Result = ChooseRowZoneFormUnit.TChooseRowZoneForm.ShowDialog(ChooseRowZoneFormUnit.TChooseRowZoneForm.fe.tn,RowZones,out Zone);
			return Result;
		}

		/// <summary>
		/// Moves the grid cursor back to the selected row after a rebuild, then restores the top
		/// row, which is restored even without a proxy. It resolves the proxied row only when
		/// forced or when nothing is selected; otherwise the first selected node wins.
		/// </summary>
		internal void Refocus([System.Runtime.InteropServices.In] int OldTopIndex, bool ForcedSelect)
		{
			if (FSelectedRowProxy != null)
			{
				CustomVisualRows.TCustomVisualRow aRow;
				MvModelUnit.TTreeGridNode aNode;
				MvModelUnit.TTreeGridMd RowModelMd = (MvModelUnit.TTreeGridMd) MvComponentsModelManager.Model;
				if (ForcedSelect || RowModelMd.SelectedCount == 0)
				{
					RowModelMd.ClearSelections();
					aRow = FSelectedRowProxy.GetRow(FVisualRowManager);
					aNode = FindNode(aRow);
					// If the row has no node, because it is hidden or filtered, the nearest
					// ancestor that has one is focused instead.
					while (aNode == null && aRow != null)
					{
						aRow = (CustomVisualRows.TCustomVisualRow) aRow.Parent;
						aNode = FindNode(aRow);
					}
				}
				else
					aNode = RowModelMd[0];
				if (aNode != null)
				{
					int VisRow = RowModelMd.RowToVisualRow(aNode.RowIndex) + MvEndless.FixedRows;
					// The focused row is moved only when its visual index lies within the
					// grid's rows.
					if (VisRow < MvEndless.Rows)
						MvEndless.Row = VisRow;
				}
			}
			MvEndless.TopRow = OldTopIndex;
		}

		/// <summary>
		/// Observer callback from the row manager; each command rebuilds as little as it can. Grid
		/// updates are suspended and Busy is raised while rebuilding, and the top row is restored
		/// afterwards.
		/// </summary>
		internal void VisualRowManagerNotification(CustomVisualRows.TVisualRowManagerCommand aCommand, CustomVisualRows.TCustomVisualRow aData)
		{
			TARMTreeGridNode aNode;
			int oldTopRow;
			switch (aCommand) {
				case CustomVisualRows.TVisualRowManagerCommand.vrmcRowChanged:
				case CustomVisualRows.TVisualRowManagerCommand.vrmcRowAndChildrenChanged:
					MvEndless.BeginUpdate();
					Busy = true;
					try
					{
						oldTopRow = MvEndless.TopRow;
						bool Recursive = aCommand == CustomVisualRows.TVisualRowManagerCommand.vrmcRowAndChildrenChanged;
						// A changed row without a node, such as one just added, is handled by
						// re-initializing its nearest ancestor that has a node, with children. If
						// no ancestor has a node, the whole tree is refilled.
						do
						{
							aNode = (TARMTreeGridNode) FindNode(aData);
							if (aNode == null)
							{
								aData = (CustomVisualRows.TCustomVisualRow) aData.Parent;
								Recursive = true;
							}
						}
						while (aNode == null && aData != null);
						if (aNode != null)
							InitNode(aNode,aData,Recursive);
						else
							FillTree();
						Refocus(oldTopRow,false);
					}
					finally
					{
						Busy = false;
						MvEndless.EndUpdate();
					}
					break;
				// Removes just the deleted row's node; FindNode locates it by row.
				case CustomVisualRows.TVisualRowManagerCommand.vrmcRowDeleted:
					aNode = (TARMTreeGridNode) FindNode(aData);
					aNode.Free();
					break;
				// Detaches through the property, so the observer is removed and the grid emptied
				// before the manager goes away.
				case CustomVisualRows.TVisualRowManagerCommand.vrmcDestroying:
					VisualRowManager = null;
					break;
				case CustomVisualRows.TVisualRowManagerCommand.vrmcUpdateMetadataColumns:
					UpdateMetadataColumns();
					break;
				// These commands can change columns, captions or formats, so columns, popup menu
				// and tree are all rebuilt.
				case CustomVisualRows.TVisualRowManagerCommand.vrmcRowAttributeColumnChanged:
				case CustomVisualRows.TVisualRowManagerCommand.vrmcDecimalsChanged:
				case CustomVisualRows.TVisualRowManagerCommand.vrmcLanguageChanged:
				case CustomVisualRows.TVisualRowManagerCommand.vrmcShowValuesChanged:
				case CustomVisualRows.TVisualRowManagerCommand.vrmcReinitialized:
					Busy = true;
					try
					{
						oldTopRow = MvEndless.TopRow;
						MvEndless.BeginUpdate();
						try
						{
							InitColumns();
							InitPopupMenu();
							FillTree();
							Refocus(oldTopRow,false);
						}
						finally
						{
							MvEndless.EndUpdate();
						}
					}
					finally
					{
						Busy = false;
					}
					break;
				case CustomVisualRows.TVisualRowManagerCommand.vrmcUpdateAll:
					MvEndless.BeginUpdate();
					Busy = true;
					try
					{
						oldTopRow = MvEndless.TopRow;
						// The tree is always refilled, but columns and popup menu are rebuilt only
						// when ValidateColumns finds the column set changed.
						if (!ValidateColumns())
						{
							InitColumns();
							InitPopupMenu();
						}
						FillTree();
						Refocus(oldTopRow,false);
					}
					finally
					{
						Busy = false;
						MvEndless.EndUpdate();
					}
					break;
				// Here aData is a selected-row container, not a row, and the frame answers by
				// filling in its current selection.
				case CustomVisualRows.TVisualRowManagerCommand.vrmcGetCurrentRow:
					((CustomTemplateVisualRows.TCustomTemplateVisualRowManager.TSelectedRowContainer) aData).SelectedRow = GetSelectedRow();
					break;
			}
		}

		/// <summary>
		/// Picker buttons go to the same handler that AddButtonEdit assigns to button columns.
		/// </summary>
		internal void MvStrPickerBtnClick(object Sender, MvModelUnit.TStrMd Md)
		{
			ButtonClickEvent(Sender);
		}

		internal bool GetBusy()
		{
			return FBusy > 0;
		}

		/// <summary>
		/// Counts nesting: true, true, false leaves FBusy at 1, so Busy is still true. A false at
		/// zero is ignored, so the count never goes negative.
		/// </summary>
		internal void SetBusy([System.Runtime.InteropServices.In] bool Value)
		{
			if (Value)
				FBusy++;
			else
				if (FBusy > 0)
				FBusy--;
		}

		/// <summary>
		/// Setting this puts RightClickPopupMenu or nothing on the grid, replacing any
		/// PopupMenuReplacement there.
		/// </summary>
		internal void SetShowPopupMenu([System.Runtime.InteropServices.In] bool Value)
		{
			FShowPopupMenu = Value;
			if (FShowPopupMenu)
				MvEndless.PopupMenu = RightClickPopupMenu;
			else
				MvEndless.PopupMenu = null;
		}

		/// <summary>
		/// Clearing the replacement sets ShowPopupMenu to its own value, which restores
		/// RightClickPopupMenu or no menu.
		/// </summary>
		internal void SetPopupMenuReplacement([System.Runtime.InteropServices.In] Borland.Vcl.TPopupMenu Value)
		{
			FPopupMenuReplacement = Value;
			if (FPopupMenuReplacement != null)
				MvEndless.PopupMenu = FPopupMenuReplacement;
			else
				ShowPopupMenu = ShowPopupMenu;
		}

		/// <summary>
		/// Needs a current row manager; callers reach it only while one is set.
		/// </summary>
		internal RowAttributeUnit.IRowAttributeMetaData GetMetadata([System.Runtime.InteropServices.In] string RowAttributeId)
		{
			return FVisualRowManager.DataRowManager.RowAttributesMetaData[RowAttributeId];
		}

		/// <summary>
		/// Selects the first direct child account row whose account id matches AccStr exactly; an
		/// empty AccStr selects nothing. MoveUp and MoveDown use it to select the moved row again
		/// under its new parent.
		/// </summary>
		internal void FocusChildAccountRow(CustomVisualRows.TCustomVisualRow ParentRow, string AccStr)
		{
			if (!string.IsNullOrEmpty(AccStr))
			{
				int n;
				int i = 0;
				n = ParentRow.ChildCount - 1;
				if (n >= i)
				{
					n++;
					do
					{
						if (ParentRow.get_Children(i) is AccountVisualRows.TVisualAccountRow)
							if (string.Equals((ParentRow.get_Children(i) as AccountVisualRows.TVisualAccountRow).RowAccount.AccountId,AccStr))
							{
								SelectRow(ParentRow.get_Children(i) as AccountVisualRows.TVisualAccountRow);
								break;
							}
						i = i + 1;
					}
					while (i != n);}
			}
		}

		internal void OnOleDrop(string OLEObjStr, Borland.Vcl.TPoint Point)
		{
			AccountRowManagerTypes.TRowZone Zone;
			CustomVisualRows.TCustomVisualRow GridRow;
			int Col = 0;
			int RowIndex = 0;
			MvEndless.MouseToCell(Point.X,Point.Y,ref Col,ref RowIndex);
			// The drop point is given in grid client coordinates, like the mouse position in
			// MvEndlessDragDrop.
			GridRow = GridRowAsRow(RowIndex);
			if (GridRow != null)
				if (GridRow is CustomVisualRows.TCustomVisualDataRow)
				{
					// The dropped text is parsed as XML into a data row tree. It is accepted only
					// over rows backed by a data row, since that data row becomes the anchor for
					// the insert.
					AccountRowManagerXml.IXMLDataRowType Source = CustomDataRows.TCustomDataRow.CreateRowFromXml(OLEObjStr);
					// All three zones are offered, so the zone dialog always chooses where the
					// dropped rows go.
					if (SelectRowZone(AccountRowManagerTypes.TRowZones.rzBefore|AccountRowManagerTypes.TRowZones.rzAfter|AccountRowManagerTypes.TRowZones.rzAsChild,out Zone))
					{
						VisualRowManager.BeginUpdate();
						try
						{
							DropRow(this,((CustomVisualRows.TCustomVisualDataRow) GridRow).DataRow,Zone,Source);
							VisualRowManager.DataRowManager.Changed = true;
						}
						finally
						{
							VisualRowManager.EndUpdate();
						}
					}
				}
		}

		internal void SetAllowOLEDragDrop([System.Runtime.InteropServices.In] bool Value)
		{
		}

		/// <summary>
		/// The model creates its nodes through this callback, which is why nodes taken from the
		/// model can be cast to TARMTreeGridNode.
		/// </summary>
		internal MvModelUnit.TTreeGridNode CreateARMNodeEvent(RowUnit.TCustomRowManager aRowManager)
		{
			return new TARMTreeGridNode(aRowManager);
		}

		/// <summary>
		/// Copies each user expand or collapse back to the row, so InitNode restores it after the
		/// next rebuild.
		/// </summary>
		internal void NodeCollapsedExpandedEvent(MvModelUnit.TTreeGridNode Node)
		{
			if (Node is TARMTreeGridNode)
				((TARMTreeGridNode) Node).Row.Expanded = Node.Expanded;
		}

		/// <summary>
		/// Creates the tree-grid model for the frame. Editors bind to "/grid/col&lt;tag&gt;", so
		/// the name "grid" and the "col" prefix used by the Add* helpers must stay in step.
		/// Multiple rows can be selected, and the caption column model is added first so it sits at
		/// index 0.
		/// </summary>
		internal MvModelUnit.TTreeGridMd CreateGridNode()
		{
			MvModelUnit.TTreeGridMd Result = new MvModelUnit.TTreeGridMd("grid");
			Result.OnCreateNode += this.CreateARMNodeEvent;
			Result.OnNodeCollapsedExpanded += this.NodeCollapsedExpandedEvent;
			Result.SelectionOption = MvModelUnit.TTreeGridSelectionOption.tgsoMulti;
			Result.AddModel(new MvModelUnit.TColMd("caption",new MvModelUnit.TStrMd("","")),true);
			return Result;
		}

		/// <summary>
		/// Answers attribute queries with the data row manager or the data row behind the
		/// selection. For a data row query it climbs from the selected row to the nearest
		/// TCustomVisualDataRow; Data becomes null if there is none and is left unchanged if
		/// nothing is selected. The return value is always 0.
		/// </summary>
		internal int RowAttributeNotifier([System.Runtime.InteropServices.In] RowAttributeUnit.IRowAttribute Sender, RowAttributeUnit.TRowAttributeCommand Command, ref object Data)
		{
			int Result = 0;
			switch (Command) 
			{
				case RowAttributeUnit.TRowAttributeCommand.racGetRowManager:
					Data = FVisualRowManager.DataRowManager;
					break;
				case RowAttributeUnit.TRowAttributeCommand.racGetDataRow:
					if (FSelectedRowProxy != null)
					{
						Data = FSelectedRowProxy.GetRow(FVisualRowManager);
						while (Data != null && !(Data is CustomVisualRows.TCustomVisualDataRow))
						{
							Data = ((CustomVisualRows.TCustomVisualRow) Data).Parent;
						}
						if (Data != null)
							Data = ((CustomVisualRows.TCustomVisualDataRow) Data).DataRow;
					}
					break;
			}
			return Result;
		}

		public TAccountRowManagerTreeFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.FShowValues = true;
			this.FShowPopupMenu = true;
			this.FAllowDragDrop = true;
			// The image map must exist before any node is initialized, since owner-defined images
			// are resolved through it.
			this.FIndexMap = AccountRowManagerImagesUnit.TAccountRowManagerImages.UpdateImageList(this.ImageList);
			this.FAvailableColumns = new Borland.Vcl.TObjectList();
			// The model is assigned here, before any row manager can be set.
			MvComponentsModelManager.Model = this.CreateGridNode();
			this.MvEndless.DoubleBuffered = true;
		}

		private bool Disposed_ = false;

		/// <summary>
		/// Runs once thanks to Disposed_. Detaching the row manager first removes the observer and
		/// stores its last positions before the frame's own objects are freed.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				{
					VisualRowManager = null;
					object TempFSelectedRowProxy = FSelectedRowProxy;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempFSelectedRowProxy);
					FSelectedRowProxy = TempFSelectedRowProxy as CustomVisualRows.TCustomVisualRowProxy;
					object TempFIndexMap = FIndexMap;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempFIndexMap);
					FIndexMap = TempFIndexMap as AccountRowManagerImagesUnit.TAccountRowManagerImages.TIndexMap;
					object TempFAvailableColumns = FAvailableColumns;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempFAvailableColumns);
					FAvailableColumns = TempFAvailableColumns as Borland.Vcl.TObjectList;
					object TempFUndoStream = FUndoStream;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempFUndoStream);
					FUndoStream = TempFUndoStream as Borland.Vcl.TMemoryStream;
				}
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Drops every node and rebuilds the tree from the manager's root. FExpandLevel is
		/// recomputed by InitNode as expanded rows are restored.
		/// </summary>
		public void FillTree()
		{
			FExpandLevel = 0;
			MvModelUnit.TTreeGridMd aMd;
			aMd = (MvModelUnit.TTreeGridMd) MvComponentsModelManager.Model;
			MvEndless.BeginUpdate();
			aMd.BeginUpdate();
			// The model is detached from its manager while nodes are rebuilt and reattached in
			// finally, so it is reconnected even if filling throws.
			aMd.ModelManager = null;
			try
			{
				aMd.DeleteAllNodes();
				if (FVisualRowManager != null)
					AddChildren(aMd.RootNode,(CustomVisualRows.TCustomVisualRow) FVisualRowManager.Root);
			}
			finally
			{
				aMd.EndUpdate();
				aMd.ModelManager = MvComponentsModelManager;
				MvEndless.EndUpdate();				
				// Nodes under an active drag have been replaced, so auto-scrolling stops.
				ScrollTimer.Enabled = false;
			}
		}

		/// <summary>
		/// Returns null for null nodes and for nodes that are not TARMTreeGridNode.
		/// </summary>
		public CustomVisualRows.TCustomVisualRow NodeAsRow(MvModelUnit.TTreeGridNode aNode)
		{
			if (aNode != null && aNode is TARMTreeGridNode)
				return (aNode as TARMTreeGridNode).Row;
			else
				return null;
		}

		/// <summary>
		/// Grid rows include the fixed header rows; with one fixed row, grid row 3 is model visual
		/// row 2.
		/// </summary>
		public CustomVisualRows.TCustomVisualRow GridRowAsRow(int aRow)
		{
			return NodeAsRow(((MvModelUnit.TTreeGridMd) MvComponentsModelManager.Model).VisualRowToNode(aRow - MvEndless.FixedRows));
		}

		/// <summary>
		/// Updates the proxy and focus only when the new row differs from the one the proxy
		/// resolves to. Passing null drops the proxy but leaves the grid's cursor where it is.
		/// </summary>
		public void SelectRow(CustomVisualRows.TCustomVisualRow NewRow)
		{
			if (FSelectedRowProxy == null || !object.Equals(NewRow,FSelectedRowProxy.GetRow(FVisualRowManager)))
			{
				object TempFSelectedRowProxy = FSelectedRowProxy;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempFSelectedRowProxy);
				FSelectedRowProxy = TempFSelectedRowProxy as CustomVisualRows.TCustomVisualRowProxy;
				if (NewRow != null)
				{
					Busy = true;
					try
					{
						FSelectedRowProxy = NewRow.CreateRowProxy();
						// Forced refocus clears other selections and keeps the current top row.
						Refocus(MvEndless.TopRow,true);
					}
					finally
					{
						Busy = false;
					}
				}
			}
		}

		/// <summary>
		/// Puts Row IndexFromTop rows below the top of the view and moves the cursor onto it. For
		/// visual row 40 and IndexFromTop 5, TopRow becomes 35 and Row becomes 40 + FixedRows. If
		/// the row has no node, the first data row is chosen when the grid has any.
		/// </summary>
		public void SelectAndFocusRow(CustomVisualRows.TCustomVisualRow Row, int IndexFromTop)
		{
			TARMTreeGridNode aNode;
			aNode = (TARMTreeGridNode) ((MvModelUnit.TTreeGridMd) MvComponentsModelManager.Model).RootNode;
			if (aNode != null)
				do
					{
							if (object.Equals(aNode.Row,Row))
						{
							break;
						}
					aNode = (TARMTreeGridNode) aNode.GetNextRow();
				}
				while (aNode != null);
			if (aNode != null)
			{
				int VisRow = ((MvModelUnit.TTreeGridMd) MvComponentsModelManager.Model).RowToVisualRow(aNode.RowIndex);
				MvEndless.TopRow = VisRow - IndexFromTop;
				MvEndless.Row = VisRow + MvEndless.FixedRows;
			}
			else
				if (MvEndless.Rows > MvEndless.FixedRows)
			{
				MvEndless.TopRow = 0;
				MvEndless.Row = MvEndless.FixedRows;
			}
		}

		/// <summary>
		/// Searches from the cursor's node, inclusive, in GetNextRow order for a caption containing
		/// SearchText, ignoring case. The search starts at the root when the cursor is on no node.
		/// </summary>
		public void FindAndSelectRow(string SearchText)
		{
			MvModelUnit.TTreeGridNode aNode;
			MvModelUnit.TTreeGridMd ModelMd = (MvModelUnit.TTreeGridMd) MvComponentsModelManager.Model;
			aNode = ModelMd.VisualRowToNode(MvEndless.Row - MvEndless.FixedRows);
			if (aNode == null)
				aNode = ModelMd.RootNode;
			if (aNode != null)
				do
				{
					if (Borland.Vcl.Units.StrUtils.AnsiContainsText(((MvModelUnit.TStrMd) aNode.GetCell(0)).Value,SearchText))
					{
						break;
					}
					aNode = aNode.GetNextRow();
				}
				while (aNode != null);
			if (aNode != null)
			{
				int Pos;
				// The cursor goes five rows above the match but not above row FixedRows + 1. With
				// FixedRows 1, a match at visual row 20 gives Row 15, and one at row 3 gives Row
				// 2.
				Pos = ModelMd.RowToVisualRow(aNode.RowIndex) - 5;
				MvEndless.Row = Borland.Vcl.Units.Math.MaxIntValue(new int[]{MvEndless.FixedRows + 1,Pos});
			}
			else
				MvEndless.Row = MvEndless.FixedRows + 1;
		}

		/// <summary>
		/// Stores the flag and, if asked, refills the tree while keeping the cursor row at the same
		/// distance from the top of the view.
		/// </summary>
		public void SetHideEmptyRows(bool DoHide, bool UpdateTree)
		{
			FHideEmptyRows = DoHide;
			if (UpdateTree)
			{
				MvModelUnit.TTreeGridNode aNode;
				int Index = 0;
				CustomVisualRows.TCustomVisualRow aRow;
				MvModelUnit.TTreeGridMd ModelMd = (MvModelUnit.TTreeGridMd) MvComponentsModelManager.Model;
				aNode = ModelMd.VisualRowToNode(MvEndless.Row - MvEndless.FixedRows);
				if (aNode != null)
				{
					// The offset from TopRow is what SelectAndFocusRow expects as IndexFromTop, so
					// the row reappears at the same screen position.
					Index = ModelMd.RowToVisualRow(aNode.RowIndex) - MvEndless.TopRow;
					aRow = NodeAsRow(aNode);
				}
				else
					aRow = null;
				FillTree();
				if (aRow != null)
					SelectAndFocusRow(aRow,Index);
			}
		}

		/// <summary>
		/// Two or more selected nodes count as no single selection and give null; with zero or one,
		/// the row under the grid cursor is used.
		/// </summary>
		public CustomVisualRows.TCustomVisualRow GetSelectedRow()
		{
			if (((MvModelUnit.TTreeGridMd)(MvComponentsModelManager.Model)).SelectedCount < 2)
				return GridRowAsRow(MvEndless.Row);
			else
				return null;
		}

		/// <summary>
		/// Unlike GetSelectedRow, this resolves the stored proxy, so it still works after the tree
		/// has been rebuilt.
		/// </summary>
		public CustomVisualRows.TCustomVisualRow GetSelectedRowByProxy()
		{
			if (FSelectedRowProxy != null)
				return FSelectedRowProxy.GetRow(FVisualRowManager);
			else
				return null;
		}

		/// <summary>
		/// The manager receives null as the reference row when several rows are selected.
		/// </summary>
		public void AddRow()
		{
			FVisualRowManager.AddNewRow(GetSelectedRow());
		}

		/// <summary>
		/// Only rows backed by a data row can be deleted. The row goes only when the confirmation
		/// returns the enum's default TAskMsgResult value.
		/// </summary>
		public void DeleteRow()
		{
			const int cMsgId = 1902;
			const CYVEVIAMessagesUnit.TAskMsgBtn cButtonType = default(CYVEVIAMessagesUnit.TAskMsgBtn);
			CustomVisualRows.TCustomVisualRow aRow;
			aRow = GetSelectedRow();
			if (aRow != null)
				if (aRow is CustomVisualRows.TCustomVisualDataRow)
					if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(cMsgId,Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:RemoveRowQuestion"),
						new object[]{aRow.Caption}),
						cButtonType,Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.translate(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:RemoveRowQuestionInfo"),new object[]{aRow.Caption})) ==
						default(CYVEVIAMessagesUnit.TAskMsgResult))
						FVisualRowManager.DeleteRow((CustomVisualRows.TCustomVisualDataRow) aRow);
		}

		/// <summary>
		/// Only a single selected account row can be moved; CanMoveDown applies the same rule.
		/// </summary>
		public bool CanMoveUp()
		{
			CustomVisualRows.TCustomVisualRow aRow;
			aRow = GetSelectedRow();
			return aRow != null && aRow is AccountVisualRows.TVisualAccountRow;
		}

		public void MoveUp()
		{
			if (this.CanMoveUp())
			{
				CustomVisualRows.TCustomVisualRow OldRow;
				CustomVisualRows.TCustomVisualRow NewRow;
				string AccStr;
				OldRow = GetSelectedRow();
				if (OldRow is AccountVisualRows.TVisualAccountRow)
					AccStr = (OldRow as AccountVisualRows.TVisualAccountRow).RowAccount.AccountId;
				else
					AccStr = "";
				// After a successful move the manager has rebuilt the tree, so the old row is
				// found again under its new parent by account id. An account row returned as
				// NewRow is replaced by its parent before the search.
				if (OldRow.MoveUp(out NewRow))
				{
					if (NewRow is AccountVisualRows.TVisualAccountRow)
						NewRow = (CustomVisualRows.TCustomVisualRow) NewRow.Parent;
					FocusChildAccountRow(NewRow,AccStr);
				}
			}
		}

		public bool CanMoveDown()
		{
			CustomVisualRows.TCustomVisualRow aRow;
			aRow = GetSelectedRow();
			return aRow != null && aRow is AccountVisualRows.TVisualAccountRow;
		}

		public void MoveDown()
		{
			if (CanMoveDown())
			{
				CustomVisualRows.TCustomVisualRow OldRow;
				CustomVisualRows.TCustomVisualRow NewRow;
				string AccStr;
				OldRow = this.GetSelectedRow();
				if (OldRow is AccountVisualRows.TVisualAccountRow)
					AccStr = (OldRow as AccountVisualRows.TVisualAccountRow).RowAccount.AccountId;
				else
					AccStr = "";
				// Same as MoveUp, moving the other way.
				if (this.GetSelectedRow().MoveDown(out NewRow))
				{
					if (NewRow is AccountVisualRows.TVisualAccountRow)
						NewRow = (CustomVisualRows.TCustomVisualRow) NewRow.Parent;
					FocusChildAccountRow(NewRow,AccStr);
				}
			}
		}

		/// <summary>
		/// Raises the target level by one and expands every collapsed node with children above it,
		/// also marking its row expanded. If nothing was expanded and no node at exactly the new
		/// level has children, the increment is undone so the level cannot grow past the tree's
		/// depth.
		/// </summary>
		public void ExpandOneLevel()
		{
			TARMTreeGridNode aNode;
			FExpandLevel++;
			bool aBool = false;
			aNode = (TARMTreeGridNode) ((MvModelUnit.TTreeGridMd)(MvComponentsModelManager.Model)).RootNode;
			if (aNode != null)
				do
				{
					if (aNode.Level < this.FExpandLevel && aNode.HasChildren() && !aNode.Expanded)
					{
						aBool = true;
						aNode.Expanded = true;
						if (aNode.Row != null)
							aNode.Row.Expanded = true;
					}
					else if (aNode.Level == this.FExpandLevel && aNode.HasChildren())
						aBool = true;
					aNode = (TARMTreeGridNode) aNode.GetNextRow();
				}
				while (aNode != null);
			if (!aBool)
				FExpandLevel--;
		}

		/// <summary>
		/// Lowers the target level by one and collapses every expanded node at or below it. From
		/// level 3, nodes of Level 2 and deeper collapse. At level 0 nothing happens.
		/// </summary>
		public void CollapsOneLevel()
		{
			TARMTreeGridNode aNode;
			if (FExpandLevel != 0)
			{
				FExpandLevel--;
				aNode = (TARMTreeGridNode) ((MvModelUnit.TTreeGridMd)(MvComponentsModelManager.Model)).RootNode;
				if (aNode != null)
					do
					{
						if (aNode.Level >= this.FExpandLevel && aNode.HasChildren() && aNode.Expanded)
						{
							aNode.Expanded = false;
							if (aNode.Row != null)
								aNode.Row.Expanded = false;
						}
						aNode = (TARMTreeGridNode) aNode.GetNextRow();
					}
					while (aNode != null);
			}
		}

		/// <summary>
		/// Rebuilds the image map from ImageList. Existing nodes keep their image indices until
		/// InitNode runs for them again.
		/// </summary>
		public void PackagesHaveBeenLateLoaded()
		{
			object TempFIndexMap = FIndexMap;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempFIndexMap);
			FIndexMap = TempFIndexMap as AccountRowManagerImagesUnit.TAccountRowManagerImages.TIndexMap;
			FIndexMap = AccountRowManagerImagesUnit.TAccountRowManagerImages.UpdateImageList(ImageList);
		}

		/// <summary>
		/// Replaces any earlier snapshot with the data row manager's current contents; a row
		/// manager must be set.
		/// </summary>
		public void CreateUndoStream()
		{
			if (FUndoStream != null)
				FUndoStream.Free();
			FUndoStream = new Borland.Vcl.TMemoryStream();
			FVisualRowManager.DataRowManager.SaveStream(FUndoStream);
		}

		/// <summary>
		/// Loads the snapshot back into the data row manager under an hourglass cursor; without a
		/// snapshot it only shows the cursor.
		/// </summary>
		public void UseUndoStream()
		{
			ScreenCursorStackUnit.TScreenCursorStack.PushScreenCursor(Borland.Vcl.Units.Controls.crHourGlass);
			try
			{
				if (FUndoStream != null)
					FVisualRowManager.DataRowManager.LoadStream(FUndoStream,false);
			}
			finally
			{
				ScreenCursorStackUnit.TScreenCursorStack.PopScreenCursor();
			}
		}

		/// <summary>
		/// Setting this runs SetVisualRowManager, which rebuilds columns, popup menu and tree.
		/// </summary>
		[Browsable(false)]
		public CustomVisualRows.TCustomVisualRowManager VisualRowManager
		{
			get {
				return FVisualRowManager;
			}
			[param: System.Runtime.InteropServices.In]
			set {
				SetVisualRowManager(value);
			}
		}

		/// <summary>
		/// Only the field changes; the new value affects the grid at the next column rebuild or
		/// fill.
		/// </summary>
		[Browsable(false)]
		public bool ShowValues
		{
			get {
				return FShowValues;
			}
			set {
				FShowValues = value;
			}
		}

		/// <summary>
		/// Reads true while FBusy is above zero; each set to true must be paired with a set to
		/// false.
		/// </summary>
		[Browsable(false)]
		public bool Busy
		{
			get {
				return GetBusy();
			}
			[param: System.Runtime.InteropServices.In]
			set {
				SetBusy(value);
			}
		}

		/// <summary>
		/// Setting attaches or detaches RightClickPopupMenu at once.
		/// </summary>
		[Browsable(false)]
		public bool ShowPopupMenu
		{
			get {
				return FShowPopupMenu;
			}
			[param: System.Runtime.InteropServices.In]
			set {
				SetShowPopupMenu(value);
			}
		}

		/// <summary>
		/// Setting a menu replaces the grid's popup; setting null restores the ShowPopupMenu
		/// behavior.
		/// </summary>
		[Browsable(false)]
		public Borland.Vcl.TPopupMenu PopupMenuReplacement
		{
			get {
				return FPopupMenuReplacement;
			}
			[param: System.Runtime.InteropServices.In]
			set {
				SetPopupMenuReplacement(value);
			}
		}

		[Browsable(false)]
		public bool AllowDragDrop
		{
			get {
				return FAllowDragDrop;
			}
			set {
				FAllowDragDrop = value;
			}
		}

		/// <summary>
		/// Read by width and visibility storage; changing it does not reload existing columns.
		/// </summary>
		[Browsable(false)]
		public string KeyToRegistry
		{
			get {
				return FKeyToRegistry;
			}
			set {
				FKeyToRegistry = value;
			}
		}

		/// <summary>
		/// Holds one handler: add replaces any existing handler, and remove clears it only when
		/// given the handler currently stored.
		/// </summary>
		[Browsable(false)]
		public event TAccountRowManagerTreeFrame.TDblClickRowEvent OnDblClickRow
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				this.set_OnDblClickRow(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if (FOnDblClickRow == value)
					this.set_OnDblClickRow(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TAccountRowManagerTreeFrame.TDblClickRowEvent get_OnDblClickRow()
		{
			return FOnDblClickRow;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDblClickRow(TAccountRowManagerTreeFrame.TDblClickRowEvent Value)
		{
			FOnDblClickRow = Value;
		}

		/// <summary>
		/// Only the field changes; SetHideEmptyRows also refills the tree.
		/// </summary>
		[Browsable(false)]
		public bool HideEmptyRows
		{
			get {
				return FHideEmptyRows;
			}
			set {
				FHideEmptyRows = value;
			}
		}

		[Browsable(false)]
		public bool AllowOLEDragDrop
		{
			get {
				return FAllowOLEDragDrop;
			}
			[param: System.Runtime.InteropServices.In]
			set {
				SetAllowOLEDragDrop(value);
			}
		}

		/// <summary>
		/// Formats an amount with thousands separators and 2, 1 or 0 decimals depending on the
		/// manager's Decimals, using 2 for any other value.
		/// </summary>
		private static string translateCurrency([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, Borland.Delphi.Currency aValue)
		{
			AccountRowManagerTypes.TDecimals Decimals = Self.VisualRowManager.Decimals;
			if (Decimals == AccountRowManagerTypes.TDecimals.dTwo)
				return Borland.Vcl.Units.SysUtils.CurrToStrF(aValue,Borland.Vcl.TFloatFormat.ffNumber,2);
			else
				if (Decimals == AccountRowManagerTypes.TDecimals.dOne)
				return Borland.Vcl.Units.SysUtils.CurrToStrF(aValue,Borland.Vcl.TFloatFormat.ffNumber,1);
			else
				if (Decimals == AccountRowManagerTypes.TDecimals.dNone)
				return Borland.Vcl.Units.SysUtils.CurrToStrF(aValue,Borland.Vcl.TFloatFormat.ffNumber,0);
			else
				return Borland.Vcl.Units.SysUtils.CurrToStrF(aValue,Borland.Vcl.TFloatFormat.ffNumber,2);
		}

		/// <summary>
		/// True when the row or any descendant has a nonzero first or second value. The search goes
		/// depth first and stops at the first hit; a null row gives false.
		/// </summary>
		private static bool HasValuesRecursive(CustomVisualRows.TCustomVisualRow aRow)
		{
			CustomVisualRows.TCustomVisualRow aChildRow;
			int n;
			int i;
			bool Result = false;
			if (aRow != null)
				if (aRow.Values[0] != 0 || aRow.Values[1] != 0)
					Result = true;
				else
				{
					i = 0;
					n = aRow.ChildCount - 1;
					if (n >= i)
					{
						n++;
						do
						{
							aChildRow = (CustomVisualRows.TCustomVisualRow) aRow.get_Children(i);
							if (aChildRow.Values[0] != 0 || aChildRow.Values[1] != 0)
							{
								Result = true;
								break;
							}
							else
							{
								Result = HasValuesRecursive(aChildRow);
								if (Result)
									break;
							}
							i = i + 1;
						}
						while (i != n);}
				}
			return Result;
		}

		/// <summary>
		/// Re-initializes a node and then its subtree in pre-order, keeping existing child nodes.
		/// </summary>
		private static void Update([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, TARMTreeGridNode Node)
		{
			Self.InitNode(Node,Node.Row,false);
			for (int i = 0; i <= Node.ChildCount - 1; i++)
			{
				Update(Self,(TARMTreeGridNode) Node.get_Children(i));
			}
		}

		/// <summary>
		/// Adds the XML row at Zone relative to ParentRow. Each XML child is then added recursively
		/// as a child of the new row, in XML order, so the dropped subtree keeps its shape.
		/// </summary>
		private static void DropRow([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, CustomDataRows.TCustomDataRow ParentRow, AccountRowManagerTypes.TRowZone Zone, [System.Runtime.InteropServices.In] AccountRowManagerXml.IXMLDataRowType Node)
		{
			int i;
			int n;
			i = 0;
			CustomDataRows.TCustomDataRow newRow = Self.VisualRowManager.DataRowManager.AddRow(ParentRow,Zone,false,Node);
			n = Node.DataRows.GetCount() - 1;
			if (n >= i)
			{
				n++;
				do
				{
					DropRow(Self,newRow,AccountRowManagerTypes.TRowZone.rzAsChild,Node.DataRows[i]);
					i = i + 1;
				}
				while (i != n);}
		}

		/// <summary>
		/// Builds the info AddValueColumn would create and compares it with the existing entry for
		/// TagValue. TagValue advances even on mismatch so the following value columns are still
		/// compared at the right tags.
		/// </summary>
		private static bool ValidateValueColumn([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, string aHeader, bool Disabled, ref int TagValue, TAvailableColumnType ColumnType, int YearIndex, int aWidth)
		{
			TAvailableColumnInfo aInfo;
			RowAttributeUnit.TRowAttributeVisualOptions aVisualOptions;
			if (Disabled)
				aVisualOptions = RowAttributeUnit.TRowAttributeVisualOptions.ravoAlignRight | RowAttributeUnit.TRowAttributeVisualOptions.ravoReadOnly;
			else
				aVisualOptions = RowAttributeUnit.TRowAttributeVisualOptions.ravoAlignRight;
			aInfo = new TAvailableColumnInfo(TagValue,ColumnType,YearIndex,aWidth,aVisualOptions);
			aInfo.Caption = aHeader;
			aInfo.InitVisible(Self.FKeyToRegistry,(Borland.Vcl.TComponentHelper.get_ComponentState(Self) & Borland.Vcl.TComponentState.csDesigning) != 0);
			// The bounds check runs before indexing, so a tag past the end gives false rather than
			// an index error.
			bool Result = TagValue <= Self.FAvailableColumns.Count && aInfo.Equal(((TAvailableColumnInfo) Self.FAvailableColumns[TagValue - 1]));
			aInfo.Free();
			TagValue++;
			return Result;
		}

		/// <summary>
		/// Adds model column "col&lt;tag&gt;" whose string values are fetched and stored through
		/// the frame's virtual handlers. List select and button-with-text columns are added the
		/// same way.
		/// </summary>
		private static void AddString([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, MvModelUnit.TTreeGridMd Grid, TAvailableColumnInfo Column)
		{
			MvModelUnit.TStrMd aStrVirtual;
			aStrVirtual = new MvModelUnit.TStrMd("","");
			aStrVirtual.OnVirtualGetData += Self.GetVirtualStrDataEvent;
			aStrVirtual.OnVirtualSetData += Self.SetVirtualStrDataEvent;
			Grid.AddModel(new MvModelUnit.TColMd(Borland.Vcl.Units.SysUtils.Format("col%d",new object[]{Column.TagValue}),aStrVirtual),true);
		}

		private static void AddBoolean([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, MvModelUnit.TTreeGridMd Grid, TAvailableColumnInfo Column)
		{
			MvModelUnit.TBoolMd aBoolVirtual;
			aBoolVirtual = new MvModelUnit.TBoolMd();
			aBoolVirtual.OnVirtualGetData += Self.GetVirtualBoolDataEvent;
			aBoolVirtual.OnVirtualSetData += Self.SetVirtualBoolDataEvent;
			Grid.AddModel(new MvModelUnit.TColMd(Borland.Vcl.Units.SysUtils.Format("col%d",new object[]{Column.TagValue}),aBoolVirtual),true);
		}

		private static void AddListSelect([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, MvModelUnit.TTreeGridMd Grid, TAvailableColumnInfo Column)
		{
			MvModelUnit.TStrMd aStrVirtual;
			aStrVirtual = new MvModelUnit.TStrMd("","");
			aStrVirtual.OnVirtualGetData += Self.GetVirtualStrDataEvent;
			aStrVirtual.OnVirtualSetData += Self.SetVirtualStrDataEvent;
			Grid.AddModel(new MvModelUnit.TColMd(Borland.Vcl.Units.SysUtils.Format("col%d",new object[]{Column.TagValue}),aStrVirtual),true);
		}

		/// <summary>
		/// Button columns get a plain integer model with no virtual handlers; their clicks go to
		/// ButtonClickEvent instead of the data.
		/// </summary>
		private static void AddButton(MvModelUnit.TTreeGridMd Grid, TAvailableColumnInfo Column)
		{
			Grid.AddModel(new MvModelUnit.TColMd(Borland.Vcl.Units.SysUtils.Format("col%d",new object[]{Column.TagValue}),new MvModelUnit.TIntMd("","")),true);
		}

		private static void AddButtonWithText([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, MvModelUnit.TTreeGridMd Grid, TAvailableColumnInfo Column)
		{
			MvModelUnit.TStrMd aStrVirtual;
			aStrVirtual = new MvModelUnit.TStrMd("","");
			aStrVirtual.OnVirtualGetData += Self.GetVirtualStrDataEvent;
			aStrVirtual.OnVirtualSetData += Self.SetVirtualStrDataEvent;
			Grid.AddModel(new MvModelUnit.TColMd(Borland.Vcl.Units.SysUtils.Format("col%d",new object[]{Column.TagValue}),aStrVirtual),true);
		}

		/// <summary>
		/// Adds the float model column and also appends its column info to FAvailableColumns; for
		/// attribute columns, InitColumns appends the info itself. Value columns are always
		/// right-aligned, and Disabled adds read-only.
		/// </summary>
		private static void AddValueColumn([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, string aHeader, bool Disabled, int TagValue, MvModelUnit.TTreeGridMd Grid, TAvailableColumnType ColumnType, int YearIndex, int aWidth)
		{
			MvModelUnit.TFloatMd aFloatVirtual;
			TAvailableColumnInfo aInfo;
			RowAttributeUnit.TRowAttributeVisualOptions aVisualOptions;
			aFloatVirtual = new MvModelUnit.TFloatMd();
			aFloatVirtual.OnVirtualGetData += Self.GetVirtualFloatDataEvent;
			aFloatVirtual.OnVirtualSetData += Self.SetVirtualFloatDataEvent;
			// Marks the float model as holding a defined value.
			aFloatVirtual.Defined = true;
			Grid.AddModel(new MvModelUnit.TColMd(Borland.Vcl.Units.SysUtils.Format("col%d",new object[]{TagValue}),aFloatVirtual),true);
			if (Disabled)
				aVisualOptions = RowAttributeUnit.TRowAttributeVisualOptions.ravoAlignRight | RowAttributeUnit.TRowAttributeVisualOptions.ravoReadOnly;
			else
				aVisualOptions = RowAttributeUnit.TRowAttributeVisualOptions.ravoAlignRight;
			aInfo = new TAvailableColumnInfo(TagValue,ColumnType,YearIndex,aWidth,aVisualOptions);
			aInfo.Caption = aHeader;
			aInfo.InitVisible(Self.FKeyToRegistry,(Borland.Vcl.TComponentHelper.get_ComponentState(Self) & Borland.Vcl.TComponentState.csDesigning) != 0);
			Self.FAvailableColumns.Add(aInfo);
		}

		/// <summary>
		/// Each Add*MvEdit helper creates a hidden editor parented to the grid, one row high, adds
		/// it as a grid column and binds it by address to model column "col&lt;tag&gt;".
		/// ReconnectToView(null) rebinds it after the address is set.
		/// </summary>
		private static MvEndlessControlUnit.TMvEndlessColumn AddStringMvEdit([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, TAvailableColumnInfo ColumnInfo)
		{
			MvModelViewControlsUnit.TStrMvEdit MvStrEdit;
			MvEndlessControlUnit.TMvEndlessColumn Result;
			MvStrEdit = new MvModelViewControlsUnit.TStrMvEdit(Self);
			MvStrEdit.Visible = false;
			MvStrEdit.Parent = Self.MvEndless;
			MvStrEdit.Height = Self.MvEndless.DefaultRowHeight;
			Result = new MvEndlessControlUnit.TMvEndlessColumn("",Borland.Vcl.TAlignment.taLeftJustify,MvStrEdit,100);
			Self.MvEndless.Columns.Add(Result);
			MvStrEdit.Tag = ColumnInfo.TagValue;
			MvStrEdit.Address = Borland.Vcl.Units.SysUtils.Format("/grid/col%d",new object[]{ColumnInfo.TagValue});
			MvStrEdit.ReconnectToView(null);
			return Result;
		}

		private static MvEndlessControlUnit.TMvEndlessColumn AddCheckBox([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, TAvailableColumnInfo ColumnInfo)
		{
			MvModelViewControlsUnit.TMvCheckBox MvCheckBox;
			MvEndlessControlUnit.TMvEndlessColumn Result;
			MvCheckBox = new MvModelViewControlsUnit.TMvCheckBox(Self);
			MvCheckBox.Visible = false;
			MvCheckBox.Parent = Self.MvEndless;
			MvCheckBox.Height = Self.MvEndless.DefaultRowHeight;
			Result = new MvEndlessControlUnit.TMvEndlessColumn("",Borland.Vcl.TAlignment.taLeftJustify,MvCheckBox,20);
			Self.MvEndless.Columns.Add(Result);
			MvCheckBox.Tag = ColumnInfo.TagValue;
			MvCheckBox.Address = Borland.Vcl.Units.SysUtils.Format("/grid/col%d",new object[]{ColumnInfo.TagValue});
			MvCheckBox.ReconnectToView(null);
			return Result;
		}

		private static MvEndlessControlUnit.TMvEndlessColumn AddComboBox([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, TAvailableColumnInfo ColumnInfo)
		{
			MvModelViewControlsUnit.TStrMvComboBox MvComboBox;
			MvEndlessControlUnit.TMvEndlessColumn Result;
			MvComboBox = new MvModelViewControlsUnit.TStrMvComboBox(Self);
			MvComboBox.Visible = false;
			MvComboBox.Parent = Self.MvEndless;
			MvComboBox.Height = Self.MvEndless.DefaultRowHeight;
			Result = new MvEndlessControlUnit.TMvEndlessColumn("",Borland.Vcl.TAlignment.taLeftJustify,MvComboBox,100);
			Self.MvEndless.Columns.Add(Result);
			MvComboBox.Tag = ColumnInfo.TagValue;
			MvComboBox.Address = Borland.Vcl.Units.SysUtils.Format("/grid/col%d",new object[]{ColumnInfo.TagValue});
			MvComboBox.ReconnectToView(null);
			MvComboBox.DrawButtonOnlyOnFocusedLine = true;
			return Result;
		}

		/// <summary>
		/// The button column has no model address; clicks go straight to ButtonClickEvent, and the
		/// button is drawn only on the focused line.
		/// </summary>
		private static MvEndlessControlUnit.TMvEndlessColumn AddButtonEdit([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, TAvailableColumnInfo ColumnInfo)
		{
			MvModelViewControlsUnit.TMvButton MvButtonEdit;
			MvEndlessControlUnit.TMvEndlessColumn Result;
			MvButtonEdit = new MvModelViewControlsUnit.TMvButton(Self);
			MvButtonEdit.Visible = false;
			MvButtonEdit.Parent = Self.MvEndless;
			MvButtonEdit.Height = Self.MvEndless.DefaultRowHeight;
			Result = new MvEndlessControlUnit.TMvEndlessColumn("",Borland.Vcl.TAlignment.taLeftJustify,MvButtonEdit,60);
			Self.MvEndless.Columns.Add(Result);
			MvButtonEdit.Tag = ColumnInfo.TagValue;
			MvButtonEdit.Caption = "...";
			MvButtonEdit.OnClick = Self.ButtonClickEvent;
			MvButtonEdit.DrawButtonOnlyOnFocusedLine = true;
			return Result;
		}

		private static MvEndlessControlUnit.TMvEndlessColumn AddStrPicker([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, TAvailableColumnInfo ColumnInfo)
		{
			MvModelViewControlsUnit.TMvStrPicker MvStrPicker;
			MvEndlessControlUnit.TMvEndlessColumn Result;
			MvStrPicker = new MvModelViewControlsUnit.TMvStrPicker(Self);
			MvStrPicker.Visible = false;
			MvStrPicker.Parent = Self.MvEndless;
			MvStrPicker.Height = Self.MvEndless.DefaultRowHeight;
			Result = new MvEndlessControlUnit.TMvEndlessColumn("",Borland.Vcl.TAlignment.taLeftJustify,MvStrPicker,60);
			Self.MvEndless.Columns.Add(Result);
			MvStrPicker.Tag = ColumnInfo.TagValue;
			MvStrPicker.Address = Borland.Vcl.Units.SysUtils.Format("/grid/col%d",new object[]{ColumnInfo.TagValue});
			MvStrPicker.OnBtnClick += Self.MvStrPickerBtnClick;
			MvStrPicker.ReconnectToView(null);
			MvStrPicker.DrawButtonOnlyOnFocusedLine = true;
			return Result;
		}

		/// <summary>
		/// The float editor shows thousands separators and zeros. It is the only helper here that
		/// passes the caption to the column and sets the column's tag itself.
		/// </summary>
		private static MvEndlessControlUnit.TMvEndlessColumn AddFloatMvEdit([System.Runtime.InteropServices.In] TAccountRowManagerTreeFrame Self, TAvailableColumnInfo ColumnInfo)
		{
			MvModelViewControlsUnit.TFloatMvEdit MvFloatEdit;
			MvEndlessControlUnit.TMvEndlessColumn Result;
			MvFloatEdit = new MvModelViewControlsUnit.TFloatMvEdit(Self);
			MvFloatEdit.Visible = false;
			MvFloatEdit.Parent = Self.MvEndless;
			MvFloatEdit.Height = Self.MvEndless.DefaultRowHeight;
			Result = new MvEndlessControlUnit.TMvEndlessColumn(ColumnInfo.Caption,Borland.Vcl.TAlignment.taRightJustify,MvFloatEdit,100);
			Self.MvEndless.Columns.Add(Result);
			Result.Tag = ColumnInfo.TagValue;
			MvFloatEdit.Tag = ColumnInfo.TagValue;
			MvFloatEdit.ThousandSep = true;
			MvFloatEdit.ShowZero = true;
			MvFloatEdit.ShowMaxDecIfAnyDecimals = true;
			// MaxDec is set to the negated ordinal of the manager's Decimals.
			MvFloatEdit.MaxDec = (sbyte) - (byte) Self.FVisualRowManager.Decimals;
			MvFloatEdit.Address = Borland.Vcl.Units.SysUtils.Format("/grid/col%d",new object[]{ColumnInfo.TagValue});
			MvFloatEdit.ReconnectToView(null);
			return Result;
		}
	}
}
