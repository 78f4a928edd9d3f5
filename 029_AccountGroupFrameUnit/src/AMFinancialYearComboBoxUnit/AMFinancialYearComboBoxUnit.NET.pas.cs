using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AMFinancialYearComboBoxUnit
{
    ///<summary><para>
    ///  Used to display a list of FinancialYears to the user.
    ///</para></summary>
    [Borland.Delphi.TUnitNameAttribute("AMFinancialYearComboBoxUnit")]
    public partial class TAMFinancialYearComboBox : TCustomComboBox
  {
      internal AccountsManagerInterfaceUnit.IFinancialYearList FFinancialYearList;
      internal AccountsManagerUIComponents.TAccountsListComponent FAccountsListComponent;
      internal AMPeriodComboBoxUnit.TAMPeriodComboBox FPeriodComboBox;
      internal int FStartIndex;
      /// <summary>
      /// Moves the free-notification registration from the old component to the new one. Assigning
      /// the same component again, or null, is handled as well.
      /// </summary>
      internal void SetAccountsListComponent([In] AccountsManagerUIComponents.TAccountsListComponent Value)
    {
      // A previous AccountsListComponent may still be referenced
        if (FAccountsListComponent != null)
        FAccountsListComponent.RemoveFreeNotification(this);
      // Keep track of the new AccountsListComponent
      FAccountsListComponent = Value;
      // Ask to be notified when the AccountsListComponent is freed
        if (FAccountsListComponent != null)
        FAccountsListComponent.FreeNotification(this);
    }
    
      /// <summary>
      /// Same registration rules as SetAccountsListComponent, applied to the period picker.
      /// </summary>
      internal void SetPeriodComboBox([In] AMPeriodComboBoxUnit.TAMPeriodComboBox Value)
    {
      // A previous PeriodComboBox may still be referenced
        if (FPeriodComboBox != null)
        FPeriodComboBox.RemoveFreeNotification(this);
      // Keep track of the new PeriodComboBox
      FPeriodComboBox = Value;
      // Ask to be notified when the PeriodComboBox is freed
        if (FPeriodComboBox != null)
        FPeriodComboBox.FreeNotification(this);
    }
    
    /// <summary>
    /// Returns the unique id of the financial year shown at ItemIndex, or -1 when nothing is
    /// selected. Combo items are offset from the financial year list by FStartIndex. For example,
    /// with FStartIndex 2 and ItemIndex 0, the third year in the list is used.
    /// </summary>
    internal int GetSelectedItemUniqueId()
    {
        int Result;
        if (ItemIndex > -1)
      {
        // FFinancialYearList is only assigned by Init, so this relies on Init having filled the
        // items from that same list.
        Result = FFinancialYearList.GetFinancialYear(ItemIndex + FStartIndex).GetUniqueId();
      }
      else
      {
        Result = -1;
      }
      return Result;
    }
    
    /// <summary>
    /// Clears the link to an accounts list component or period combo box when that component is
    /// freed, so that no dangling reference is kept. These notifications only arrive because the
    /// setters register for them through FreeNotification.
    /// </summary>
    protected internal override void Notification(Component AComponent, TOperation Operation)
    {
      // Call into inherited routine
      base.Notification(AComponent, Operation);
        if (Operation == TOperation.opRemove)
      {
          if (AComponent is AccountsManagerUIComponents.TAccountsListComponent)
        {
          // Going through the property setter also calls RemoveFreeNotification on the component
          // that is being removed.
          AccountsListComponent = null;
        }
        else
        {
              if (AComponent is AMPeriodComboBoxUnit.TAMPeriodComboBox)
          {
            PeriodComboBox = null;
          }
        }
      }
    }
    
    /// <summary>
    /// Hidden from the designer because the value is computed from the current selection and is not
    /// stored.
    /// </summary>
    [Browsable(false)]
    public int SelectedItemUniqueId
    {
      get { return GetSelectedItemUniqueId(); }
      
    }
    
    /// <summary>
    /// Propagates the selected year's id to the linked period picker and accounts list after the
    /// standard selection handling has run.
    /// </summary>
    protected internal override void Select()
    {
      // Let the standard executable get called
      base.Select();
        // While the combo is hidden, selection changes are not passed on to the linked controls.
        if (Visible)
      {
          if (FPeriodComboBox != null)
        {
          FPeriodComboBox.FinancialYearUniqueId = GetSelectedItemUniqueId();
        }
          if (FAccountsListComponent != null)
        {
          FAccountsListComponent.FinancialYearUniqueId = GetSelectedItemUniqueId();
        }
      }
    }
    
    protected internal override void Loaded()
    {
      base.Loaded();
    }
    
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
    
    /// <summary>
    /// The remaining members pass straight through to the inherited combo box, so the standard
    /// appearance and event settings are available on this control.
    /// </summary>
    [DefaultValue((short)-1)]
    [Browsable(true)]
      public new bool ParentShowHint
    {
        get
      {
          return base.ParentShowHint;
      }
      
        set
      {
        base.ParentShowHint = value;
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
      
        set
      {
        base.Constraints = value;
      }
      
    }
    
    [DefaultValue((short)-1)]
    [Browsable(true)]
    public new TTabOrder TabOrder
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
    
    [Browsable(true)]
    [DefaultValue((short)-1)]
    public new bool TabStop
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
    [DefaultValue((short)-1)]
    public new bool ParentCtl3D
    {
        get
      {
          return base.ParentCtl3D;
      }
      
        set
      {
        base.ParentCtl3D = value;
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
    public new TImeMode ImeMode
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
    
    [TImeName()]
    [Browsable(true)]
    public new string ImeName
    {
        get
      {
          return base.ImeName;
      }
      
        set
      {
        base.ImeName = value;
      }
      
    }
    
    [Browsable(true)]
    [DefaultValue((short)-1)]
    public new bool ParentBiDiMode
    {
        get
      {
          return base.ParentBiDiMode;
      }
      
        set
      {
        base.ParentBiDiMode = value;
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
    
    [Browsable(true)]
    [DefaultValue((short)-1)]
    public new bool ParentFont
    {
        get
      {
          return base.ParentFont;
      }
      
        set
      {
        base.ParentFont = value;
      }
      
    }
    
    [Browsable(true)]
    [DefaultValue((short)0)]
    public new bool AutoCloseUp
    {
        get
      {
          return base.AutoCloseUp;
      }
      
        set
      {
        base.AutoCloseUp = value;
      }
      
    }
    
    [Browsable(true)]
    [DefaultValue((short)0)]
    public new bool AutoDropDown
    {
        get
      {
          return base.AutoDropDown;
      }
      
        set
      {
        base.AutoDropDown = value;
      }
      
    }
    
    [Browsable(true)]
    [DefaultValue((short)0)]
    public new TEditCharCase CharCase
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
    
    [Browsable(true)]
    [DefaultValue(8)]
    public new int DropDownCount
    {
        get
      {
          return base.DropDownCount;
      }
      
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
    
    [Browsable(true)]
    [DefaultValue(0)]
    public new int MaxLength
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
    
    [DefaultValue((short)15)]
    [Browsable(true)]
    public new TBevelEdges BevelEdges
    {
        get
      {
          return base.BevelEdges;
      }
      
        set
      {
        base.BevelEdges = value;
      }
      
    }
    
    [Browsable(true)]
    [DefaultValue((short)2)]
    public new TBevelCut BevelInner
    {
        get
      {
          return base.BevelInner;
      }
      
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
      
        set
      {
        base.BevelKind = value;
      }
      
    }
    
    [Browsable(true)]
    [DefaultValue((short)1)]
    public new TBevelCut BevelOuter
    {
        get
      {
          return base.BevelOuter;
      }
      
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
    
    [Browsable(true)]
    [DefaultValue((short)0)]
    public new bool ParentColor
    {
        get
      {
          return base.ParentColor;
      }
      
        set
      {
        base.ParentColor = value;
      }
      
    }
    
    /// <summary>
    /// The event accessors are synchronized on the instance, so a get and a set on the same control
    /// do not run at the same time.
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
    [Browsable(true)]
    public AccountsManagerUIComponents.TAccountsListComponent AccountsListComponent
    {
      get
      {
        return FAccountsListComponent;
        
      }
      
      
      
      set { SetAccountsListComponent(value); }
      
      
    }
    
    [Browsable(true)]
    public AMPeriodComboBoxUnit.TAMPeriodComboBox PeriodComboBox
    {
      get
      {
        return FPeriodComboBox;
        
      }
      
      
      
      set { SetPeriodComboBox(value); }
      
      
    }
    
    /// <summary>
    /// The drop-down list style means the user can only pick one of the listed years and cannot
    /// type free text.
    /// </summary>
    public TAMFinancialYearComboBox(Component AOwner) : base(AOwner)
    {
        Style = TComboBoxStyle.csDropDownList;
    }
    
    /// <summary>
    /// Rebuilds the item list from the accounts manager and selects the first item, which pushes
    /// its financial year to the linked controls. Does nothing at design time. If no accounts list
    /// component or accounts manager is linked, the list is simply left empty. StartIndex skips
    /// that many of the newest years; for example, with five years and StartIndex 2, only the three
    /// oldest years are shown.
    /// </summary>
    public void Init(int StartIndex = 0)
    {
        if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
      {
        Items.Clear();
          if (FAccountsListComponent != null && FAccountsListComponent.AccountsManager != null)
        {
          AccountsManagerInterfaceUnit.IAccountsManager ThisAccountsManager;
          AccountsManagerInterfaceUnit.IFinancialYearQuery AccountsQuery;
          int I;
          int TempVar1;
          ThisAccountsManager = FAccountsListComponent.AccountsManager;
          AccountsQuery = ThisAccountsManager.NewFinancialYearQuery();
          // Sorting by begin date in descending order puts the newest year at item 0, and that is
          // the year Init selects by default.
          AccountsQuery.SetSortOrder(AccountsManagerInterfaceUnit.TFinancialYearSortOrder.foBeginDate);
          AccountsQuery.SetSortDirection(AccountsManagerInterfaceUnit.TSortDirection.sdDescending);
          FFinancialYearList = ThisAccountsManager.GetFinancialYearList(AccountsQuery);
          // FStartIndex must match the StartIndex used to fill the items. GetSelectedItemUniqueId
          // adds it back to map a combo item onto the list, so a mismatch would return the wrong
          // year.
          FStartIndex = StartIndex;
          
          // If StartIndex is at or beyond the count, this loop adds nothing and the combo stays
          // empty.
          TempVar1 = (FFinancialYearList.GetCount() - 1);
          for (I = StartIndex; I <= TempVar1; I++)
          {
            Items.Add(SysUtils.DateToStr(FFinancialYearList.GetFinancialYear(I).GetBeginDate()) + " - " + SysUtils.DateToStr(FFinancialYearList.GetFinancialYear(I).GetEndDate()));
          }
        }
        // Setting ItemIndex to 0 on an empty list leaves nothing selected, so the Select call
        // below passes -1 on to the linked controls.
        ItemIndex = 0;
        // Select is called explicitly so that the period picker and accounts list learn about the
        // initial year, and not only about later choices made by the user.
        Select();
      }
    }
    
    /// <summary>
    /// Runs the unit's class constructor before this class is first used.
    /// </summary>
    static TAMFinancialYearComboBox()
    {
        RuntimeHelpers.RunClassConstructor(typeof(AMFinancialYearComboBoxUnit.Units.AMFinancialYearComboBoxUnit).TypeHandle);
    }
    
  }
  
#if UNIT_REPEAT // repeat of AMFinancialYearComboBoxUnit.cs
  namespace Units
  {
    sealed class AMFinancialYearComboBoxUnit
  {
    static AMFinancialYearComboBoxUnit()
    {
    }
    
  }
  
}
#endif
}
