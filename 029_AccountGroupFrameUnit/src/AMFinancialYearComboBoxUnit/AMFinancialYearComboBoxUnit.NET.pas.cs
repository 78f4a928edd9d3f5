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
        bool Result = base.Enabled;
      return Result;
    }
    
      public void set_Enabled(bool Value)
    {
      base.Enabled = Value;
    }
    
      public bool stored_Enabled()
    {
        bool Result = base.stored_Enabled();
      return Result;
    }
    
      public bool get_Visible()
    {
        bool Result = base.Visible;
      return Result;
    }
    
      public void set_Visible(bool Value)
    {
      base.Visible = Value;
    }
    
      public bool stored_Visible()
    {
        bool Result = base.stored_Visible();
      return Result;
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
          bool Result = base.ParentShowHint;
        return Result;
      }
      
        set
      {
        base.ParentShowHint = value;
      }
      
    }
    
      public bool get_ShowHint()
    {
        bool Result = base.ShowHint;
      return Result;
    }
    
      public void set_ShowHint(bool Value)
    {
      base.ShowHint = Value;
    }
    
      public bool stored_ShowHint()
    {
        bool Result = base.stored_ShowHint();
      return Result;
    }
    
      public TAnchors get_Anchors()
    {
        TAnchors Result = base.Anchors;
      return Result;
    }
    
      public void set_Anchors(TAnchors Value)
    {
      base.Anchors = Value;
    }
    
      public bool stored_Anchors()
    {
        bool Result = base.stored_Anchors();
      return Result;
    }
    
    [Browsable(true)]
    public new TSizeConstraints Constraints
    {
        get
      {
          TSizeConstraints Result = base.Constraints;
        return Result;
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
          TTabOrder Result = base.TabOrder;
        return Result;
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
          bool Result = base.TabStop;
        return Result;
      }
      
        set
      {
        base.TabStop = value;
      }
      
    }
    
      public bool get_Ctl3D()
    {
        bool Result = base.Ctl3D;
      return Result;
    }
    
      public void set_Ctl3D(bool Value)
    {
      base.Ctl3D = Value;
    }
    
      public bool stored_Ctl3D()
    {
        bool Result = base.stored_Ctl3D();
      return Result;
    }
    
    [Browsable(true)]
    [DefaultValue((short)-1)]
    public new bool ParentCtl3D
    {
        get
      {
          bool Result = base.ParentCtl3D;
        return Result;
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
          TPopupMenu Result = base.PopupMenu;
        return Result;
      }
      
        set
      {
        base.PopupMenu = value;
      }
      
    }
    
      public TBiDiMode get_BiDiMode()
    {
        TBiDiMode Result = base.BiDiMode;
      return Result;
    }
    
      public void set_BiDiMode(TBiDiMode Value)
    {
      base.BiDiMode = Value;
    }
    
      public bool stored_BiDiMode()
    {
        bool Result = base.stored_BiDiMode();
      return Result;
    }
    
    [DefaultValue((short)3)]
    [Browsable(true)]
    public new TImeMode ImeMode
    {
        get
      {
          TImeMode Result = base.ImeMode;
        return Result;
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
          string Result = base.ImeName;
        return Result;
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
          bool Result = base.ParentBiDiMode;
        return Result;
      }
      
        set
      {
        base.ParentBiDiMode = value;
      }
      
    }
    
      public TFont get_Font()
    {
        TFont Result = base.Font;
      return Result;
    }
    
      public void set_Font(TFont Value)
    {
      base.Font = Value;
    }
    
      public bool stored_Font()
    {
        bool Result = base.stored_Font();
      return Result;
    }
    
      public string get_Hint()
    {
        string Result = base.Hint;
      return Result;
    }
    
      public void set_Hint(string Value)
    {
      base.Hint = Value;
    }
    
      public bool stored_Hint()
    {
        bool Result = base.stored_Hint();
      return Result;
    }
    
    [Browsable(true)]
    [DefaultValue((short)-1)]
    public new bool ParentFont
    {
        get
      {
          bool Result = base.ParentFont;
        return Result;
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
          bool Result = base.AutoCloseUp;
        return Result;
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
          bool Result = base.AutoDropDown;
        return Result;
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
          TEditCharCase Result = base.CharCase;
        return Result;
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
          int Result = base.DropDownCount;
        return Result;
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
          int Result = base.ItemHeight;
        return Result;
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
          int Result = base.MaxLength;
        return Result;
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
          TBevelEdges Result = base.BevelEdges;
        return Result;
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
          TBevelCut Result = base.BevelInner;
        return Result;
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
          TBevelKind Result = base.BevelKind;
        return Result;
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
          TBevelCut Result = base.BevelOuter;
        return Result;
      }
      
        set
      {
        base.BevelOuter = value;
      }
      
    }
    
      public TColor get_Color()
    {
        TColor Result = base.Color;
      return Result;
    }
    
      public void set_Color(TColor Value)
    {
      base.Color = Value;
    }
    
      public bool stored_Color()
    {
        bool Result = base.stored_Color();
      return Result;
    }
    
    [Browsable(true)]
    [DefaultValue((short)0)]
    public new bool ParentColor
    {
        get
      {
          bool Result = base.ParentColor;
        return Result;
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
        TNotifyEvent Result = base.OnChange;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnChange(TNotifyEvent Value)
    {
      base.OnChange = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public TNotifyEvent get_OnClick()
    {
        TNotifyEvent Result = base.OnClick;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnClick(TNotifyEvent Value)
    {
      base.OnClick = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public bool stored_OnClick()
    {
        bool Result = base.stored_OnClick();
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public TNotifyEvent get_OnCloseUp()
    {
        TNotifyEvent Result = base.OnCloseUp;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnCloseUp(TNotifyEvent Value)
    {
      base.OnCloseUp = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public TContextPopupEvent get_OnContextPopup()
    {
        TContextPopupEvent Result = base.OnContextPopup;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnContextPopup(TContextPopupEvent Value)
    {
      base.OnContextPopup = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public TNotifyEvent get_OnDblClick()
    {
        TNotifyEvent Result = base.OnDblClick;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnDblClick(TNotifyEvent Value)
    {
      base.OnDblClick = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public TDrawItemEvent get_OnDrawItem()
    {
        TDrawItemEvent Result = base.OnDrawItem;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnDrawItem(TDrawItemEvent Value)
    {
      base.OnDrawItem = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public TNotifyEvent get_OnDropDown()
    {
        TNotifyEvent Result = base.OnDropDown;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnDropDown(TNotifyEvent Value)
    {
      base.OnDropDown = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public TNotifyEvent get_OnEnter()
    {
        TNotifyEvent Result = base.OnEnter;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnEnter(TNotifyEvent Value)
    {
      base.OnEnter = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public TNotifyEvent get_OnExit()
    {
        TNotifyEvent Result = base.OnExit;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnExit(TNotifyEvent Value)
    {
      base.OnExit = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public TKeyEvent get_OnKeyDown()
    {
        TKeyEvent Result = base.OnKeyDown;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnKeyDown(TKeyEvent Value)
    {
      base.OnKeyDown = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public TKeyPressEvent get_OnKeyPress()
    {
        TKeyPressEvent Result = base.OnKeyPress;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnKeyPress(TKeyPressEvent Value)
    {
      base.OnKeyPress = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public TKeyEvent get_OnKeyUp()
    {
        TKeyEvent Result = base.OnKeyUp;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnKeyUp(TKeyEvent Value)
    {
      base.OnKeyUp = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public TMeasureItemEvent get_OnMeasureItem()
    {
        TMeasureItemEvent Result = base.OnMeasureItem;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnMeasureItem(TMeasureItemEvent Value)
    {
      base.OnMeasureItem = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
      public TNotifyEvent get_OnSelect()
    {
        TNotifyEvent Result = base.OnSelect;
      return Result;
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
