/*
 * A drop-down list of accounting periods for one financial year, fed by a linked
 * TAccountsListComponent. Init asks that component's AccountsManager for the year's periods sorted
 * by code. It fills the items with a blank first row, then one "begin - end" date row per period,
 * and keeps the fetched list so item positions map back to periods. When the user picks a row,
 * Select writes that period's unique id into the linked component's PeriodUniqueId, or -1 for the
 * blank row. A free-notification pairing clears the link when the linked component is removed, and
 * the remaining members pass combo-box properties and events straight through to the base control.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using AccountsManagerUIComponents;
using AccountsManagerInterfaceUnit;
using Borland.Vcl.Units;

namespace AMPeriodComboBoxUnit
{
	[TUnitNameAttribute("AMPeriodComboBoxUnit")]
	public partial class TAMPeriodComboBox : TCustomComboBox
	{
		
		/// <summary>
		/// Periods behind the current items: item n (n ≥ 1) shows GetPeriod(n - 1). It is replaced
		/// on each Init that finds a linked component.
		/// </summary>
		internal IPeriodList FPeriodList;
		
		/// <summary>
		/// Supplies the AccountsManager used by Init and receives the selected PeriodUniqueId. It
		/// is changed only through SetAccountsListComponent, so free notifications stay registered
		/// on the current component.
		/// </summary>
		internal TAccountsListComponent FAccountsListComponent;
		
		/// <summary>
		/// Financial year whose periods Init loads; the constructor sets it to -1.
		/// </summary>
		internal int fFinancialYearUniqueId;

		/// <summary>
		/// Moves the free-notification registration from the old component to the new one, so
		/// Notification hears when the linked component is freed. It does not reload the items, so
		/// the component must be linked before FinancialYearUniqueId is set. Otherwise Init finds
		/// no component and leaves the list empty.
		/// </summary>
		internal void SetAccountsListComponent([In]TAccountsListComponent Value)
		{
			if (FAccountsListComponent != null)
			{
				// Unregister from the old component first so it no longer reports its removal to
				// this control.
				FAccountsListComponent.RemoveFreeNotification(this);
			}
			FAccountsListComponent = Value;
			if (FAccountsListComponent != null)
			{
				FAccountsListComponent.FreeNotification(this);
			}
		}

		/// <summary>
		/// Reloads only when the year actually changes; assigning the current value again leaves
		/// the items and FPeriodList as they are.
		/// </summary>
		internal void SetFinancialYearUniqueId([In]int Value)
		{
			if (fFinancialYearUniqueId != Value)
			{
				fFinancialYearUniqueId = Value;
				// Init reads fFinancialYearUniqueId, so the field must be stored before the call.
				Init();
			}
		}

		/// <summary>
		/// Maps the item index back to a period: row 0 is the blank entry, so ItemIndex 3 reads
		/// GetPeriod(2). It returns -1 for the blank row and for ItemIndex -1, when nothing is
		/// selected.
		/// </summary>
		internal int GetSelectedItemUniqueId()
		{
			int result;
			if (ItemIndex > 0)
			{
				result = FPeriodList.GetPeriod(ItemIndex - 1).GetUniqueId();
			}
			else
			{
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Rebuilds the items from scratch. With no linked component the list is left empty and no
		/// query runs.
		/// </summary>
		internal void Init()
		{
			Items.Clear();
			if (FAccountsListComponent != null)
			{
				int i;
				IPeriodQuery mPeriodQuery;
				IAccountsManager mAccountsListMgr = FAccountsListComponent.AccountsManager;
				mPeriodQuery = mAccountsListMgr.NewPeriodQuery();
				mPeriodQuery.SetFinancialYearUniqueId(fFinancialYearUniqueId);
				// Sorting by code fixes the order of FPeriodList, which is also the item order
				// that GetSelectedItemUniqueId relies on.
				mPeriodQuery.SetSortOrder(TPeriodSortOrder.psoByCode);
				FPeriodList = mAccountsListMgr.GetPeriodList(mPeriodQuery);
				// The blank first row lets the user choose no period, so every period row is
				// shifted down by one.
				Items.Add("");
				// The upper bound is Count - 1 inclusive; an empty period list leaves only the
				// blank row.
				int tempForEndVar2 = FPeriodList.GetCount() - 1;
				for (i = 0; i <= tempForEndVar2; i++)
				{
					// Each row shows the period's begin and end dates formatted by
					// SysUtils.DateToStr, joined by " - ".
					Items.Add(SysUtils.DateToStr(FPeriodList.GetPeriod(i).GetBeginDate()) + " - " + SysUtils.DateToStr(FPeriodList.GetPeriod(i).GetEndDate()));
				}
			}
		}

		/// <summary>
		/// Reacts to the free notifications registered in SetAccountsListComponent.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// When a TAccountsListComponent is removed, the link is cleared through the property
			// setter, which also unregisters the notification.
			if ((Operation == TOperation.opRemove) && (AComponent is TAccountsListComponent))
			{
				AccountsListComponent = null;
			}
		}

		/// <summary>
		/// Runs the base selection handling, then pushes the chosen period's id, or -1 for the
		/// blank row, into the linked component's PeriodUniqueId.
		/// </summary>
		protected internal override void Select()
		{
			base.Select();
			if (FAccountsListComponent != null)
			{
				FAccountsListComponent.PeriodUniqueId = GetSelectedItemUniqueId();
			}
		}

		/// <summary>
		/// Does no extra work after loading; the items are filled only when FinancialYearUniqueId
		/// changes.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
		}

		/// <summary>
		/// The fixed drop-down list style means the text always equals one of the items. The year
		/// starts at -1 without calling Init, so the list stays empty until a different year is
		/// assigned.
		/// </summary>
		public TAMPeriodComboBox(System.ComponentModel.Component AOwner)  : base(AOwner)
		{
			Style = TComboBoxStyle.csDropDownList;
			fFinancialYearUniqueId = -1;
		}

		/// <summary>
		/// Read-only view of GetSelectedItemUniqueId, hidden from the designer.
		/// </summary>
		[Browsable(false)]
		public int SelectedItemUniqueId
		{
			get
			{
				return GetSelectedItemUniqueId();
			}
		}

		/// <summary>
		/// Setting a different value triggers Init through SetFinancialYearUniqueId.
		/// </summary>
		[Browsable(false)]
		public int FinancialYearUniqueId
		{
			get
			{
				return fFinancialYearUniqueId;
			}
			[param: In]
			set
			{
				SetFinancialYearUniqueId(value);
			}
		}
		
		/// <summary>
		/// The get_/set_/stored_ methods and the properties from here on forward directly to the
		/// matching TCustomComboBox members without adding behaviour. Browsable(true) on a property
		/// makes it visible in the designer.
		/// </summary>
		public bool get_Enabled()
		{
			return base.Enabled;
		}
		public void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}
		
		public bool stored_Enabled()
		{
			return base.stored_Enabled();
		}
		
		public bool get_Visible()
		{
			return base.Visible;
		}
		public void set_Visible(bool Value)
		{
			base.Visible = Value;
		}
		
		public bool stored_Visible()
		{
			return base.stored_Visible();
		}
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ParentShowHint
		{
			get
			{
				return base.ParentShowHint;
			}
			set
			{
				base.ParentShowHint = (value)  ;
			}
		}
		
		public bool get_ShowHint()
		{
			return base.ShowHint;
		}
		public void set_ShowHint(bool Value)
		{
			base.ShowHint = Value;
		}
		
		public bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}
		
		public TAnchors get_Anchors()
		{
			return base.Anchors;
		}
		public void set_Anchors(TAnchors Value)
		{
			base.Anchors = Value;
		}
		
		public bool stored_Anchors()
		{
			return base.stored_Anchors();
		}
		
		[Browsable(true)]
		public new TSizeConstraints Constraints
		{
			get
			{
				return base.Constraints;
			}
			[param: In]
			set
			{
				base.Constraints = value;
			}
		}
		
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public TTabOrder TabOrder
		{
			get
			{
				return base.TabOrder;
			}
			set
			{
				base.TabOrder = value;
			}
		}
		
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool TabStop
		{
			get
			{
				return base.TabStop;
			}
			set
			{
				base.TabStop = value;
			}
		}
		
		public bool get_Ctl3D()
		{
			return base.Ctl3D;
		}
		public void set_Ctl3D(bool Value)
		{
			base.Ctl3D = Value;
		}
		
		public bool stored_Ctl3D()
		{
			return base.stored_Ctl3D();
		}
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ParentCtl3D
		{
			get
			{
				return base.ParentCtl3D;
			}
			set
			{
				base.ParentCtl3D = (value)  ;
			}
		}
		
		[Browsable(true)]
		public new TPopupMenu PopupMenu
		{
			get
			{
				return base.PopupMenu;
			}
			set
			{
				base.PopupMenu = value;
			}
		}
		
		public TBiDiMode get_BiDiMode()
		{
			return base.BiDiMode;
		}
		public void set_BiDiMode(TBiDiMode Value)
		{
			base.BiDiMode = Value;
		}
		
		public bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}
		
		[DefaultValue((short)3)]
		[Browsable(true)]
		public TImeMode ImeMode
		{
			get
			{
				return base.ImeMode;
			}
			set
			{
				base.ImeMode = value;
			}
		}
		
		[TImeName]
		[Browsable(true)]
		public string ImeName
		{
			[return: TImeName]
			get
			{
				return base.ImeName;
			}
			[param: TImeName]
			set
			{
				base.ImeName = value;
			}
		}
		
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool ParentBiDiMode
		{
			get
			{
				return base.ParentBiDiMode;
			}
			set
			{
				base.ParentBiDiMode = (value)  ;
			}
		}
		
		public TFont get_Font()
		{
			return base.Font;
		}
		public void set_Font(TFont Value)
		{
			base.Font = Value;
		}
		
		public bool stored_Font()
		{
			return base.stored_Font();
		}
		
		public string get_Hint()
		{
			return base.Hint;
		}
		public void set_Hint(string Value)
		{
			base.Hint = Value;
		}
		
		public bool stored_Hint()
		{
			return base.stored_Hint();
		}
		
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool ParentFont
		{
			get
			{
				return base.ParentFont;
			}
			set
			{
				base.ParentFont = (value)  ;
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool AutoCloseUp
		{
			get
			{
				return base.AutoCloseUp;
			}
			set
			{
				base.AutoCloseUp = (value)  ;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool AutoDropDown
		{
			get
			{
				return base.AutoDropDown;
			}
			set
			{
				base.AutoDropDown = (value)  ;
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TEditCharCase CharCase
		{
			get
			{
				return base.CharCase;
			}
			set
			{
				base.CharCase = value;
			}
		}
		
		[DefaultValue(8)]
		[Browsable(true)]
		public new int DropDownCount
		{
			get
			{
				return base.DropDownCount;
			}
			[param: In]
			set
			{
				base.DropDownCount = value;
			}
		}
		
		[Browsable(true)]
		public new int ItemHeight
		{
			get
			{
				return base.ItemHeight;
			}
			set
			{
				base.ItemHeight = value;
			}
		}
		
		[DefaultValue(0)]
		[Browsable(true)]
		public int MaxLength
		{
			get
			{
				return base.MaxLength;
			}
			set
			{
				base.MaxLength = value;
			}
		}
		
		[DefaultValue((short)unchecked(0x0f))]
		[Browsable(true)]
		public new TBevelEdges BevelEdges
		{
			get
			{
				return base.BevelEdges;
			}
			[param: In]
			set
			{
				base.BevelEdges = value;
			}
		}
		
		[DefaultValue((short)2)]
		[Browsable(true)]
		public new TBevelCut BevelInner
		{
			get
			{
				return base.BevelInner;
			}
			[param: In]
			set
			{
				base.BevelInner = value;
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public new TBevelKind BevelKind
		{
			get
			{
				return base.BevelKind;
			}
			[param: In]
			set
			{
				base.BevelKind = value;
			}
		}
		
		[DefaultValue((short)1)]
		[Browsable(true)]
		public new TBevelCut BevelOuter
		{
			get
			{
				return base.BevelOuter;
			}
			[param: In]
			set
			{
				base.BevelOuter = value;
			}
		}
		
		public TColor get_Color()
		{
			return base.Color;
		}
		public void set_Color(TColor Value)
		{
			base.Color = Value;
		}
		
		public bool stored_Color()
		{
			return base.stored_Color();
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool ParentColor
		{
			get
			{
				return base.ParentColor;
			}
			set
			{
				base.ParentColor = (value)  ;
			}
		}
		
		/// <summary>
		/// Synchronized makes each event accessor lock on this instance, so reads and writes of a
		/// handler from different threads do not overlap.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			return base.OnChange;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			base.OnChange = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClick()
		{
			return base.OnClick;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClick(TNotifyEvent Value)
		{
			base.OnClick = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			return base.stored_OnClick();
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnCloseUp()
		{
			return base.OnCloseUp;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnCloseUp(TNotifyEvent Value)
		{
			base.OnCloseUp = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TContextPopupEvent get_OnContextPopup()
		{
			return base.OnContextPopup;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnContextPopup(TContextPopupEvent Value)
		{
			base.OnContextPopup = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnDblClick()
		{
			return base.OnDblClick;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDblClick(TNotifyEvent Value)
		{
			base.OnDblClick = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDrawItemEvent get_OnDrawItem()
		{
			return base.OnDrawItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawItem(TDrawItemEvent Value)
		{
			base.OnDrawItem = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnDropDown()
		{
			return base.OnDropDown;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDropDown(TNotifyEvent Value)
		{
			base.OnDropDown = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnEnter()
		{
			return base.OnEnter;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEnter(TNotifyEvent Value)
		{
			base.OnEnter = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnExit()
		{
			return base.OnExit;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnExit(TNotifyEvent Value)
		{
			base.OnExit = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TKeyEvent get_OnKeyDown()
		{
			return base.OnKeyDown;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnKeyDown(TKeyEvent Value)
		{
			base.OnKeyDown = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TKeyPressEvent get_OnKeyPress()
		{
			return base.OnKeyPress;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnKeyPress(TKeyPressEvent Value)
		{
			base.OnKeyPress = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TKeyEvent get_OnKeyUp()
		{
			return base.OnKeyUp;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnKeyUp(TKeyEvent Value)
		{
			base.OnKeyUp = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TMeasureItemEvent get_OnMeasureItem()
		{
			return base.OnMeasureItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMeasureItem(TMeasureItemEvent Value)
		{
			base.OnMeasureItem = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnSelect()
		{
			return base.OnSelect;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnSelect(TNotifyEvent Value)
		{
			base.OnSelect = Value;
		}
		
		/// <summary>
		/// Linking goes through SetAccountsListComponent so free notifications follow the assigned
		/// component; assign it before FinancialYearUniqueId.
		/// </summary>
		[Browsable(true)]
		public TAccountsListComponent AccountsListComponent
		{
			get
			{
				return FAccountsListComponent;
			}
			[param: In]
			set
			{
				SetAccountsListComponent(value);
			}
		}
		/// <summary>
		/// Forces the class constructor of AMPeriodComboBoxUnit.Units.AMPeriodComboBoxUnit to run
		/// before this type is first used.
		/// </summary>
		static TAMPeriodComboBox()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AMPeriodComboBoxUnit.Units.AMPeriodComboBoxUnit).TypeHandle);
		}
	}
}
