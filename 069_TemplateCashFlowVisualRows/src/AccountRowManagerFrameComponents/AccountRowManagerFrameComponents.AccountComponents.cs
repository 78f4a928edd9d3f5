/*
 * Wraps several frames as VCL components that can be placed on a form and used at design time.
 * Each component creates its frame in its constructor and forwards its properties and methods to
 * that frame. The tree component is the hub: it links an optional row data component and an
 * optional settings component, and registers for free notification so it drops its references when
 * either is destroyed. Outside design time it initializes them with its row manager or its frame.
 * When the grid selects a cell, the tree saves pending edits, shows the new row in the data
 * component and in the frame, and raises OnRowSelected.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AccountRowManagerFrameComponents
{
	using AccountRowDataFrameUnit;
	using AccountRowManagerSettingsFrameUnit;
	using AccountRowManagerTreeFrameUnit;
	using CustomVisualRows;
	using NotConnectedAccountsFrameUnit;
	using TemplateAccountRowDataFrameUnit;
	using TemplateAccountRowManagerSettingsFrameUnit;

	/// <summary>
	/// Hosts the account row tree frame and coordinates it with a linked row data component and a
	/// linked settings component. Selection changes in the frame's grid flow through UpdateRowData
	/// to both the data component and OnRowSelected listeners.
	/// </summary>
	[TUnitName("AccountRowManagerFrameComponents")]
	public class TAccountRowManagerTreeComponent : TWinControl
	{
		/// <summary>
		/// Created in the constructor and used unguarded by most members, so it must be set before
		/// any property is read or written.
		/// </summary>
		internal TAccountRowManagerTreeFrame FFrame;
		internal TRowDataComponent FRowDataComponent;
		internal TRowManagerSettingsComponent FRowManagerSettingsComponent;
		
		public delegate void TOnRowSelected(Object Sender, TCustomVisualRow Row);
		
		/// <summary>
		/// Holds a single handler; the event's add accessor overwrites it rather than combining
		/// delegates.
		/// </summary>
		internal TOnRowSelected FOnRowSelected;
		/// <summary>
		/// The grid's own OnSelectCell handler, captured before it is replaced, so
		/// MvEndlessSelectCell can run it first.
		/// </summary>
		internal TSelectCellEvent FDefaultSelectCellEvent;

		internal TCustomVisualRowManager GetVisualRowManager()
		{
			return FFrame.VisualRowManager;
		}

		/// <summary>
		/// Reassigns both linked components after changing the manager so they run their setters
		/// again. This re-initializes them against the new manager and frame, and then refreshes
		/// the shown row from the current selection.
		/// </summary>
		internal void SetVisualRowManager(TCustomVisualRowManager Value)
		{
			FFrame.VisualRowManager = Value;
			// Passing the stored value back through the setter unhooks and rehooks the same
			// component, then calls Init with the new VisualRowManager when not designing.
			RowDataComponent = FRowDataComponent;
			// Same pattern for the settings component: the setter re-registers free notification
			// and calls Init with the frame again.
			RowManagerSettingsComponent = RowManagerSettingsComponent;
			// -1 means no specific grid row, so UpdateRowData falls back to the frame's currently
			// selected row.
			UpdateRowData(-1);
		}

		/// <summary>
		/// Detaches the previous data component before attaching the new one. Passing null just
		/// detaches.
		/// </summary>
		internal void SetRowDataComponent(TRowDataComponent Value)
		{
			if (FRowDataComponent != null)
			{
				FRowDataComponent.RemoveFreeNotification(this);
				// Skips clearing the callback on a component that is already being destroyed. This
				// path is reached from Notification when a linked component is freed.
				if ((TComponentHelper.get_ComponentState(FRowDataComponent) & TComponentState.csDestroying) == 0)
					FRowDataComponent.SetGetCurrentRowEvent(null);
			}
			FRowDataComponent = Value;
			if (FRowDataComponent != null)
			{
				FRowDataComponent.FreeNotification(this);
				// Gives the data component a callback into the frame, so it can ask which row is
				// currently selected.
				FRowDataComponent.SetGetCurrentRowEvent(FFrame.GetSelectedRowByProxy);
				// Init runs only at run time; at design time the link is stored but no row manager
				// is bound.
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
					FRowDataComponent.Init(VisualRowManager);
			}
		}

		/// <summary>
		/// Follows the same unhook/hook order as SetRowDataComponent. The settings component is
		/// initialized with the whole frame rather than the row manager.
		/// </summary>
		internal void SetRowManagerSettingsComponent(TRowManagerSettingsComponent Value)
		{
			if (FRowManagerSettingsComponent != null)
				FRowManagerSettingsComponent.RemoveFreeNotification(this);
			FRowManagerSettingsComponent = Value;
			if (FRowManagerSettingsComponent != null)
			{
				FRowManagerSettingsComponent.FreeNotification(this);
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
					FRowManagerSettingsComponent.Init(FFrame);
			}
		}

		/// <summary>
		/// Replaces the grid's OnSelectCell handler and chains to the captured original first, so
		/// the grid's own handling and its CanSelect decision still apply.
		/// </summary>
		internal void MvEndlessSelectCell(Object Sender, int ACol, int ARow, ref bool CanSelect)
		{
			FDefaultSelectCellEvent(Sender, ACol, ARow,
				ref CanSelect);
			// Row data is not refreshed while the grid is dragging or the frame reports Busy. The
			// selection is then only picked up by a later cell selection or an explicit
			// UpdateRowData call.
			if (!FFrame.MvEndless.Dragging() && !FFrame.Busy)
				UpdateRowData(ARow);
		}

		/// <summary>
		/// Forwards keyboard focus from this wrapper control to the inner grid. It skips the
		/// forward while this control or the frame is being destroyed, so no dying window receives
		/// focus.
		/// </summary>
		[MessageMethod(Messages.WM_SETFOCUS)]
		public virtual void WMSetFocus(ref TWMSetFocus Message)
		{
			base.WMSetFocus(ref Message);
			if (((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0) &&
				(FFrame != null) && ((TComponentHelper.get_ComponentState(FFrame) & TComponentState.csDestroying) == 0))
				FFrame.MvEndless.SetFocus();
		}

		internal bool GetShowValues()
		{
			return FFrame.ShowValues;
		}

		internal void SetShowValues(bool Value)
		{
			FFrame.ShowValues = Value;
		}

		/// <summary>
		/// Resolves which row to show, saves edits for the previously shown row, then shows the new
		/// row. For example, UpdateRowData(5) tries grid row 5. If that yields no row, it falls
		/// back to the frame's selected row. If there is still none, the data component gets null
		/// and OnRowSelected fires with null.
		/// </summary>
		internal void UpdateRowData(int GridRow = -1)
		{
			TCustomVisualRow Row = default(TCustomVisualRow);
			TCustomVisualRowProxy Proxy = default(TCustomVisualRowProxy);
			// The default of -1 skips the grid lookup entirely and goes straight to the selected
			// row.
			if (GridRow != -1)
				Row = FFrame.GridRowAsRow(GridRow);
			else
				Row = null;
			if (Row == null)
				Row = FFrame.GetSelectedRow();
			if (Row != null)
				Proxy = Row.CreateRowProxy();
			else
				Proxy = null;
			// SaveChanges runs before the new row is pushed to the data component, so pending
			// edits are written for the row that was being shown.
			if (RowDataComponent != null)
				RowDataComponent.SaveChanges();
			if (Proxy != null)
			{
				// The proxy is taken before SaveChanges and the row is looked up again afterwards.
				// This resolves the selection against the manager's state after saving, not
				// against the reference held before it.
				Row = Proxy.GetRow(FFrame.VisualRowManager);
				if (RowDataComponent != null)
					RowDataComponent.SelectRow(Row);
				FFrame.SelectRow(Row);
				DoRowSelected(Row);
				// The proxy is owned here and freed once the row has been dispatched to the data
				// component, the frame and listeners.
				Proxy.Free();
			}
			else
			{
				if (RowDataComponent != null)
					RowDataComponent.SelectRow(null);
				DoRowSelected(null);
			}
		}

		/// <summary>
		/// Raises OnRowSelected with this component as sender; Row may be null when nothing is
		/// selected.
		/// </summary>
		internal void DoRowSelected(TCustomVisualRow Row)
		{
			if (FOnRowSelected != null)
				FOnRowSelected(this, Row);
		}

		internal bool GetShowPopupMenu()
		{
			return FFrame.ShowPopupMenu;
		}

		internal void SetShowPopupMenu(bool Value)
		{
			FFrame.ShowPopupMenu = Value;
		}

		internal TAccountRowManagerTreeFrame.TDblClickRowEvent GetOnDblClickRow()
		{
			return FFrame.get_OnDblClickRow();
		}

		internal void SetOnDblClickRow(TAccountRowManagerTreeFrame.TDblClickRowEvent Value)
		{
			FFrame.set_OnDblClickRow(Value);
		}

		internal TPopupMenu GetPopupMenuReplacement()
		{
			return FFrame.PopupMenuReplacement;
		}

		internal void SetPopupMenuReplacement(TPopupMenu Value)
		{
			FFrame.PopupMenuReplacement = Value;
		}

		internal bool GetAllowDragDrop()
		{
			return FFrame.AllowDragDrop;
		}

		internal void SetAllowDragDrop(bool Value)
		{
			FFrame.AllowDragDrop = Value;
		}

		internal String GetKeyToRegistry()
		{
			return FFrame.KeyToRegistry;
		}

		internal void SetKeyToRegistry(String Value)
		{
			FFrame.KeyToRegistry = Value;
		}

		internal bool GetAutoEditColumns()
		{
			return default(bool);
		}

		internal void SetAutoEditColumns(bool Value)
		{
		}

		internal bool GetAllowOLEDragDrop()
		{
			return FFrame.AllowOLEDragDrop;
		}

		internal void SetAllowOLEDragDrop(bool Value)
		{
			FFrame.AllowOLEDragDrop = Value;
		}

		/// <summary>
		/// When a linked component is freed, clears the reference through its property setter. This
		/// also removes the free notification and avoids calling into the dying component.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opRemove)
			{
				if (Object.Equals(AComponent, RowDataComponent))
					RowDataComponent = null;
				else
					if (Object.Equals(AComponent, RowManagerSettingsComponent))
						RowManagerSettingsComponent = null;
			}
		}

		/// <summary>
		/// Order matters: the frame is created and initialized first. Then the grid's existing
		/// OnSelectCell is captured before this component's handler is installed in its place.
		/// </summary>
		public TAccountRowManagerTreeComponent(Component aOwner) : base(aOwner)
		{
			ControlStyle = ControlStyle | TControlStyle.csAcceptsControls;
			FFrame = new TAccountRowManagerTreeFrame(this);
			global::AccountRowManagerFrameComponents.Units.AccountRowManagerFrameComponents.InitFrame(this, FFrame);
			FDefaultSelectCellEvent = FFrame.MvEndless.OnSelectCell;
			FFrame.MvEndless.OnSelectCell = MvEndlessSelectCell;
		}

		/// <summary>
		/// Reports focus if the grid, the frame or the wrapper itself holds it, since WMSetFocus
		/// moves focus into the grid.
		/// </summary>
		public override bool Focused()
		{
			return FFrame.MvEndless.Focused() || FFrame.Focused() || base.Focused();
		}

		public void AddRow()
		{
			FFrame.AddRow();
		}

		public void DeleteRow()
		{
			FFrame.DeleteRow();
		}

		public void ExpandOneLevel()
		{
			FFrame.ExpandOneLevel();
		}

		public void CollapsOneLevel()
		{
			FFrame.CollapsOneLevel();
		}

		public TCustomVisualRow GetSelectedRow()
		{
			return FFrame.GetSelectedRow();
		}

		public void SelectRow(TCustomVisualRow aRow)
		{
			FFrame.SelectAndFocusRow(aRow, 10);
		}

		public void FindAndSelectRow(String SearchText)
		{
			FFrame.FindAndSelectRow(SearchText);
		}

		public void SetHideEmptyRows(bool DoHide, bool UpdateTree)
		{
			FFrame.SetHideEmptyRows(DoHide, UpdateTree);
		}

		public bool CanMoveUp()
		{
			return FFrame.CanMoveUp();
		}

		public void MoveUp()
		{
			FFrame.MoveUp();
		}

		public bool CanMoveDown()
		{
			return FFrame.CanMoveDown();
		}

		public void MoveDown()
		{
			FFrame.MoveDown();
		}

		public void PackagesHaveBeenLateLoaded()
		{
			FFrame.PackagesHaveBeenLateLoaded();
		}

		/// <summary>
		/// Hidden from the designer and set at run time. Assigning it re-initializes both linked
		/// components.
		/// </summary>
		[Browsable(false)]
		public TCustomVisualRowManager VisualRowManager
		{
			get
			{
				return GetVisualRowManager();
			}
			set
			{
				SetVisualRowManager(value);
			}
		}

		[Browsable(false)]
		public bool AllowOLEDragDrop
		{
			get
			{
				return GetAllowOLEDragDrop();
			}
			set
			{
				SetAllowOLEDragDrop(value);
			}
		}

		/// <summary>
		/// Assigning another component here unlinks the old one and, at run time, initializes the
		/// new one with the current VisualRowManager.
		/// </summary>
		[Browsable(true)]
		public TRowDataComponent RowDataComponent
		{
			get
			{
				return FRowDataComponent;
			}
			set
			{
				SetRowDataComponent(value);
			}
		}

		[Browsable(true)]
		public TRowManagerSettingsComponent RowManagerSettingsComponent
		{
			get
			{
				return FRowManagerSettingsComponent;
			}
			set
			{
				SetRowManagerSettingsComponent(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ShowValues
		{
			get
			{
				return GetShowValues();
			}
			set
			{
				SetShowValues(value);
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool ShowPopupMenu
		{
			get
			{
				return GetShowPopupMenu();
			}
			set
			{
				SetShowPopupMenu(value);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TAccountRowManagerTreeFrame.TDblClickRowEvent get_OnDblClickRow()
		{
			return GetOnDblClickRow();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDblClickRow(TAccountRowManagerTreeFrame.TDblClickRowEvent Value)
		{
			SetOnDblClickRow(Value);
		}

		/// <summary>
		/// Adding a handler replaces the frame's current double-click handler rather than adding to
		/// it.
		/// </summary>
		public event TAccountRowManagerTreeFrame.TDblClickRowEvent OnDblClickRow
		{
			add
			{
				lock(this)
				{
					SetOnDblClickRow(value);
				}
			}
			remove
			{
			}
		}

		[Browsable(true)]
		public TPopupMenu PopupMenuReplacement
		{
			get
			{
				return GetPopupMenuReplacement();
			}
			set
			{
				SetPopupMenuReplacement(value);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnRowSelected get_OnRowSelected()
		{
			return FOnRowSelected;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnRowSelected(TOnRowSelected Value)
		{
			FOnRowSelected = Value;
		}

		/// <summary>
		/// Adding a handler stores it as the only OnRowSelected handler, replacing any earlier one.
		/// </summary>
		public event TOnRowSelected OnRowSelected
		{
			add
			{
				lock(this)
				{
					set_OnRowSelected(value);
				}
			}
			remove
			{
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool AllowDragDrop
		{
			get
			{
				return GetAllowDragDrop();
			}
			set
			{
				SetAllowDragDrop(value);
			}
		}

		[Browsable(true)]
		public String KeyToRegistry
		{
			get
			{
				return GetKeyToRegistry();
			}
			set
			{
				SetKeyToRegistry(value);
			}
		}

		[Browsable(true)]
		public bool AutoEditColumns
		{
			get
			{
				return GetAutoEditColumns();
			}
			set
			{
				SetAutoEditColumns(value);
			}
		}

		/// <summary>
		/// Redeclared only to attach designer attributes; get and set go straight to the inherited
		/// Align.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TAlign Align
		{
			get
			{
				return base.Align;
			}
			set
			{
				base.Align = value;
			}
		}

		public new TAnchors Anchors
		{
			get
			{
				return base.Anchors;
			}
			set
			{
				base.Anchors = value;
			}
		}

		public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}
	}

	/// <summary>
	/// Adapts the account row data frame to the TRowDataComponent members the tree component calls:
	/// Init, SelectRow, SaveChanges and SetGetCurrentRowEvent.
	/// </summary>
	[TUnitName("AccountRowManagerFrameComponents")]
	public class TAccountRowDataComponent : TRowDataComponent
	{
		internal TAccountRowDataFrame FFrame;
		
		public TAccountRowDataComponent(Component aOwner) : base(aOwner)
		{
			ControlStyle = ControlStyle | TControlStyle.csAcceptsControls;
			FFrame = new TAccountRowDataFrame(this);
			global::AccountRowManagerFrameComponents.Units.AccountRowManagerFrameComponents.InitFrame(this, FFrame);
		}

		/// <summary>
		/// Called by the tree component's SetRowDataComponent at run time with the tree's current
		/// row manager.
		/// </summary>
		public override void Init(TCustomVisualRowManager aRowManager)
		{
			FFrame.Init(aRowManager);
		}

		public override void SelectRow(TCustomVisualRow aRow)
		{
			FFrame.SelectRow(aRow, "");
		}

		public override void SaveChanges()
		{
			FFrame.SaveChanges();
		}

		/// <summary>
		/// Receives the tree frame's GetSelectedRowByProxy callback, or null when the tree unlinks
		/// this component.
		/// </summary>
		public override void SetGetCurrentRowEvent(TGetCurrentRowEvent Event)
		{
			FFrame.set_OnGetCurrentRow(Event);
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TAlign Align
		{
			get
			{
				return base.Align;
			}
			set
			{
				base.Align = value;
			}
		}

		public new TAnchors Anchors
		{
			get
			{
				return base.Anchors;
			}
			set
			{
				base.Anchors = value;
			}
		}

		public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}
	}

	/// <summary>
	/// Same adapter role as TAccountRowDataComponent, built around the template account row data
	/// frame.
	/// </summary>
	[TUnitName("AccountRowManagerFrameComponents")]
	public class TTemplateAccountRowDataComponent : TRowDataComponent
	{
		internal TTemplateAccountRowDataFrame FFrame;
		
		public TTemplateAccountRowDataComponent(Component aOwner) : base(aOwner)
		{
			ControlStyle = ControlStyle | TControlStyle.csAcceptsControls;
			FFrame = new TTemplateAccountRowDataFrame(this);
			global::AccountRowManagerFrameComponents.Units.AccountRowManagerFrameComponents.InitFrame(this, FFrame);
		}

		public override void Init(TCustomVisualRowManager aRowManager)
		{
			FFrame.Init(aRowManager);
		}

		public override void SelectRow(TCustomVisualRow aRow)
		{
			FFrame.SelectRow(aRow);
		}

		public override void SaveChanges()
		{
			FFrame.SaveChanges();
		}

		/// <summary>
		/// The template frame keeps the callback on its embedded account row data frame rather than
		/// on itself.
		/// </summary>
		public override void SetGetCurrentRowEvent(TGetCurrentRowEvent Event)
		{
			FFrame.AccountRowDataFrame.set_OnGetCurrentRow(Event);
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TAlign Align
		{
			get
			{
				return base.Align;
			}
			set
			{
				base.Align = value;
			}
		}

		public new TAnchors Anchors
		{
			get
			{
				return base.Anchors;
			}
			set
			{
				base.Anchors = value;
			}
		}

		public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}
	}

	/// <summary>
	/// Settings panel component that the tree component initializes with its frame. It also exposes
	/// the frame's ShowOptions flags as a designer property.
	/// </summary>
	[TUnitName("AccountRowManagerFrameComponents")]
	public class TAccountRowManagerSettingsComponent : TRowManagerSettingsComponent
	{
		/// <summary>
		/// Combined flag set applied in the constructor, so a new component starts with these four
		/// options enabled.
		/// </summary>
		internal const TAccountRowManagerSettingsFrame.TShowOptions DefaultShowOptions =
			TAccountRowManagerSettingsFrame.TShowOptions.soValueScale | TAccountRowManagerSettingsFrame.TShowOptions.soDecimals |
			TAccountRowManagerSettingsFrame.TShowOptions.soRoundRow | TAccountRowManagerSettingsFrame.TShowOptions.soNetProfit;
		
		internal TAccountRowManagerSettingsFrame FFrame;

		internal TAccountRowManagerSettingsFrame.TShowOptions GetShowOptions()
		{
			return FFrame.ShowOptions;
		}

		internal void SetShowOptions(TAccountRowManagerSettingsFrame.TShowOptions Value)
		{
			FFrame.ShowOptions = Value;
		}

		public TAccountRowManagerSettingsComponent(Component aOwner) : base(aOwner)
		{
			ControlStyle = ControlStyle | TControlStyle.csAcceptsControls;
			FFrame = new TAccountRowManagerSettingsFrame(this);
			// Defaults are applied to the frame before InitFrame runs.
			ShowOptions = DefaultShowOptions;
			global::AccountRowManagerFrameComponents.Units.AccountRowManagerFrameComponents.InitFrame(this, FFrame);
		}

		/// <summary>
		/// Called by the tree component's SetRowManagerSettingsComponent at run time, with the
		/// tree's frame.
		/// </summary>
		public override void Init(TAccountRowManagerTreeFrame aAccountRowManagerTreeFrame)
		{
			FFrame.Init(aAccountRowManagerTreeFrame);
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public new TAlign Align
		{
			get
			{
				return base.Align;
			}
			set
			{
				base.Align = value;
			}
		}

		public new TAnchors Anchors
		{
			get
			{
				return base.Anchors;
			}
			set
			{
				base.Anchors = value;
			}
		}

		public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}

		[DefaultValue((short)27)]
		[Browsable(true)]
		public TAccountRowManagerSettingsFrame.TShowOptions ShowOptions
		{
			get
			{
				return GetShowOptions();
			}
			set
			{
				SetShowOptions(value);
			}
		}
	}

	/// <summary>
	/// Settings component variant built on the template settings frame; it exposes no extra
	/// properties beyond layout.
	/// </summary>
	[TUnitName("AccountRowManagerFrameComponents")]
	public class TTemplateAccountRowManagerSettingsComponent : TRowManagerSettingsComponent
	{
		internal TTemplateAccountRowManagerSettingsFrame FFrame;
		
		public TTemplateAccountRowManagerSettingsComponent(Component aOwner) : base(aOwner)
		{
			ControlStyle = ControlStyle | TControlStyle.csAcceptsControls;
			FFrame = new TTemplateAccountRowManagerSettingsFrame(this);
			global::AccountRowManagerFrameComponents.Units.AccountRowManagerFrameComponents.InitFrame(this, FFrame);
		}

		public override void Init(TAccountRowManagerTreeFrame aAccountRowManagerTreeFrame)
		{
			FFrame.Init(aAccountRowManagerTreeFrame);
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TAlign Align
		{
			get
			{
				return base.Align;
			}
			set
			{
				base.Align = value;
			}
		}

		public new TAnchors Anchors
		{
			get
			{
				return base.Anchors;
			}
			set
			{
				base.Anchors = value;
			}
		}

		public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}
	}

	/// <summary>
	/// Wraps the not-connected accounts frame and exposes its account list and its callback for
	/// obtaining a data row manager.
	/// </summary>
	[TUnitName("AccountRowManagerFrameComponents")]
	public class TNotConnectedAccountsComponent : TWinControl
	{
		internal TNotConnectedAccountsFrame FFrame;

		internal MainAccountListUnit.IMainAccountList GetAccountList()
		{
			return FFrame.AccountList;
		}

		internal void SetAccountList(MainAccountListUnit.IMainAccountList Value)
		{
			FFrame.AccountList = Value;
		}

		internal TNotConnectedAccountsFrame.TGetDataRowManagerEvent GetOnGetDataRowManager()
		{
			return FFrame.OnGetDataRowManager;
		}

		internal void SetOnGetDataRowManager(TNotConnectedAccountsFrame.TGetDataRowManagerEvent Value)
		{
			FFrame.OnGetDataRowManager = Value;
		}

		public TNotConnectedAccountsComponent(Component aOwner) : base(aOwner)
		{
			ControlStyle = ControlStyle | TControlStyle.csAcceptsControls;
			FFrame = new TNotConnectedAccountsFrame(this);
			global::AccountRowManagerFrameComponents.Units.AccountRowManagerFrameComponents.InitFrame(this, FFrame);
		}

		/// <summary>
		/// Hidden from the designer; the value is stored straight on the frame.
		/// </summary>
		[Browsable(false)]
		public MainAccountListUnit.IMainAccountList AccountList
		{
			get
			{
				return GetAccountList();
			}
			set
			{
				SetAccountList(value);
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TAlign Align
		{
			get
			{
				return base.Align;
			}
			set
			{
				base.Align = value;
			}
		}

		public new TAnchors Anchors
		{
			get
			{
				return base.Anchors;
			}
			set
			{
				base.Anchors = value;
			}
		}

		public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotConnectedAccountsFrame.TGetDataRowManagerEvent get_OnGetDataRowManager()
		{
			return GetOnGetDataRowManager();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetDataRowManager(TNotConnectedAccountsFrame.TGetDataRowManagerEvent Value)
		{
			SetOnGetDataRowManager(Value);
		}

		/// <summary>
		/// Adding a handler replaces the frame's OnGetDataRowManager callback rather than combining
		/// with it.
		/// </summary>
		public event TNotConnectedAccountsFrame.TGetDataRowManagerEvent OnGetDataRowManager
		{
			add
			{
				lock(this)
				{
					SetOnGetDataRowManager(value);
				}
			}
			remove
			{
			}
		}
	}

}
