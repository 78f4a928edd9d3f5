namespace AccountTypeComboBoxUnit {
  using Borland.Delphi;
  
  
  /// <summary>
  /// Represents the Windows combo box control.
  /// </summary>
  [Borland.Delphi.TUnitName("AccountTypeComboBoxUnit")]
  public partial class TAccountTypeComboBox : Borland.Vcl.TCustomComboBox {
    
    /// <summary>
    /// ComponentState is tested bitwise against this mask. While the bit is set the control is in
    /// the form designer, so the list is not filled and the selection is kept only in
    /// FSelectedAccountType.
    /// </summary>
    internal const System.Int32 DesigningComponentState = 16;
    
    /// <summary>
    /// This field holds the design-time selection, and it is the value streamed from the form file.
    /// Loaded and the constructor pass it to SetSelectedAccountType so that at run time it becomes
    /// an ItemIndex.
    /// </summary>
    internal AccountsManagerInterfaceUnit.TAccountType FSelectedAccountType;
    
    /// <summary>
    /// At run time the type is read back from the displayed text, not from the item's stored
    /// object. So it depends on GetAccountType and GetAccountTypeString mapping each other's
    /// results back. In the designer the cached field is returned instead.
    /// </summary>
    internal AccountsManagerInterfaceUnit.TAccountType GetSelectedAccountType() {
      // The fallback is type 1, which is also the declared DefaultValue of SelectedAccountType.
      // Nothing selected, or an empty item text, yields this value rather than an error.
      AccountsManagerInterfaceUnit.TAccountType Result = ((AccountsManagerInterfaceUnit.TAccountType)(1));
      if (((((System.Int32)(Borland.Vcl.TComponentHelper.get_ComponentState(this))) & DesigningComponentState) == 0)) {
        // An ItemIndex of -1 gives an empty SelectedItem. This check keeps an empty string from
        // ever reaching GetAccountType.
        if (((SelectedItem != null) && (SelectedItem.Length != 0))) {
          Result = TypesToStringsUnit.TTypesToStrings.GetAccountType(SelectedItem);
        }
      }
      else {
        Result = this.FSelectedAccountType;
      }
      return Result;
    }
    
    /// <summary>
    /// At run time this stores Value and moves ItemIndex to the first item whose stored object equals Value. If
    /// no item matches, the previous selection stays as it is and no error is raised. In the
    /// designer only the field is updated.
    /// </summary>
    internal void SetSelectedAccountType([System.Runtime.InteropServices.In()] AccountsManagerInterfaceUnit.TAccountType Value) {
      if (((((System.Int32)(Borland.Vcl.TComponentHelper.get_ComponentState(this))) & DesigningComponentState) == 0)) {
        System.Int32 I;
        this.FSelectedAccountType = Value;
        for (I = 0; (I <= (this.Items.Count - 1)); I++) {
          // Each item's object slot holds the enum value that InitializeAccountTypes passed to
          // AddItem. The match is on that value, not on the text.
          if ((((AccountsManagerInterfaceUnit.TAccountType)(this.Items.get_Objects(I)))) == Value) {
            base.ItemIndex = I;
            break;
          }
        }
      }
      else {
        this.FSelectedAccountType = Value;
      }
    }
    
    /// <summary>
    /// This returns an empty string when nothing is selected (ItemIndex -1), so callers never get
    /// an out-of-range read.
    /// </summary>
    internal System.String GetSelectedItem() {
      System.String Result;
      if ((base.ItemIndex != -1)) {
        Result = this.Items.get_Strings(base.ItemIndex);
      }
      else {
        Result = Borland.Vcl.Units.SysUtils.EmptyStr;
      }
      return Result;
    }
    
    /// <summary>
    /// The list is filled only outside the designer. In the designer it stays empty, which is why
    /// the getter and setter fall back to FSelectedAccountType there.
    /// </summary>
    internal void InitializeAccountTypes() {
      if (((((System.Int32)(Borland.Vcl.TComponentHelper.get_ComponentState(this))) & DesigningComponentState) == 0)) {
        // The list is cleared first so that calling this again does not add duplicate entries.
        this.Items.Clear();
        // The loop adds the types 0 and 1, stopping before 2. Each item shows the type's string
        // and keeps the enum value itself in its object slot. The order of the items follows the
        // enum order.
        AccountsManagerInterfaceUnit.TAccountType I = ((AccountsManagerInterfaceUnit.TAccountType)(0));
        for (; (I != ((AccountsManagerInterfaceUnit.TAccountType)(2))); I = ((AccountsManagerInterfaceUnit.TAccountType)(((System.Byte)(I)) + 1))) {
          this.AddItem(TypesToStringsUnit.TTypesToStrings.GetAccountTypeString(I), I);
        }
      }
    }
    
    /// <summary>
    /// The form file sets FSelectedAccountType only while streaming. The selection has to be
    /// applied again once loading ends, or the control would show the value from the constructor
    /// instead of the streamed one.
    /// </summary>
    protected internal override void Loaded() {
      base.Loaded();
      this.SetSelectedAccountType(this.FSelectedAccountType);
    }
    
    /// <summary>
    /// The order here matters. The list must be filled before the initial selection is applied,
    /// because the setter searches the items.
    /// </summary>
    public TAccountTypeComboBox(System.ComponentModel.Component AOwner) : 
            base(AOwner) {
      // A drop-down list allows no free text, so SelectedItem is always one of the generated type
      // strings or empty. That is what lets GetAccountType parse it.
      base.Style = Borland.Vcl.TComboBoxStyle.csDropDownList;
      this.InitializeAccountTypes();
      // At this point FSelectedAccountType still has its default of 0, so the first item is
      // selected. In the designer this call only stores the value again.
      this.SetSelectedAccountType(this.FSelectedAccountType);
    }
    
    /// <summary>
    /// This property is hidden from the Object Inspector because it is derived from ItemIndex and
    /// has no setter.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public System.String SelectedItem {
      get {
        System.String Result = this.GetSelectedItem();
        return Result;
      }
    }
    
    /// <summary>
    /// The members from here on only pass through to the inherited combo box. They republish the
    /// base properties and events, and their stored_ functions, so that the form designer shows
    /// them and streams them.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public System.Boolean get_Enabled() {
      System.Boolean Result = base.Enabled;
      return Result;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Enabled(System.Boolean Value) {
      base.Enabled = Value;
    }
    
    public System.Boolean stored_Enabled() {
      System.Boolean Result = base.stored_Enabled();
      return Result;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public System.Boolean get_Visible() {
      System.Boolean Result = base.Visible;
      return Result;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Visible(System.Boolean Value) {
      base.Visible = Value;
    }
    
    public System.Boolean stored_Visible() {
      System.Boolean Result = base.stored_Visible();
      return Result;
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(-1)))]
    public System.Boolean ParentShowHint {
      get {
        System.Boolean Result = base.ParentShowHint;
        return Result;
      }
      set {
        base.ParentShowHint = value;
      }
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public System.Boolean get_ShowHint() {
      System.Boolean Result = base.ShowHint;
      return Result;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_ShowHint(System.Boolean Value) {
      base.ShowHint = Value;
    }
    
    public System.Boolean stored_ShowHint() {
      System.Boolean Result = base.stored_ShowHint();
      return Result;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public Borland.Vcl.TAnchors get_Anchors() {
      Borland.Vcl.TAnchors Result = base.Anchors;
      return Result;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Anchors(Borland.Vcl.TAnchors Value) {
      base.Anchors = Value;
    }
    
    public System.Boolean stored_Anchors() {
      System.Boolean Result = base.stored_Anchors();
      return Result;
    }
    
    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TSizeConstraints Constraints {
      get {
        Borland.Vcl.TSizeConstraints Result = base.Constraints;
        return Result;
      }
      [param: System.Runtime.InteropServices.In()]
      set {
        base.Constraints = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(-1)))]
    public Borland.Vcl.TTabOrder TabOrder {
      get {
        Borland.Vcl.TTabOrder Result = base.TabOrder;
        return Result;
      }
      set {
        base.TabOrder = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(-1)))]
    public System.Boolean TabStop {
      get {
        System.Boolean Result = base.TabStop;
        return Result;
      }
      set {
        base.TabStop = value;
      }
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public System.Boolean get_Ctl3D() {
      System.Boolean Result = base.Ctl3D;
      return Result;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Ctl3D(System.Boolean Value) {
      base.Ctl3D = Value;
    }
    
    public System.Boolean stored_Ctl3D() {
      System.Boolean Result = base.stored_Ctl3D();
      return Result;
    }
    
    [System.ComponentModel.DefaultValue(((System.Int16)(-1)))]
    [System.ComponentModel.Browsable(true)]
    public System.Boolean ParentCtl3D {
      get {
        System.Boolean Result = base.ParentCtl3D;
        return Result;
      }
      set {
        base.ParentCtl3D = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TPopupMenu PopupMenu {
      get {
        Borland.Vcl.TPopupMenu Result = base.PopupMenu;
        return Result;
      }
      set {
        base.PopupMenu = value;
      }
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public Borland.Vcl.TBiDiMode get_BiDiMode() {
      Borland.Vcl.TBiDiMode Result = base.BiDiMode;
      return Result;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_BiDiMode(Borland.Vcl.TBiDiMode Value) {
      base.BiDiMode = Value;
    }
    
    public System.Boolean stored_BiDiMode() {
      System.Boolean Result = base.stored_BiDiMode();
      return Result;
    }
    
    [System.ComponentModel.DefaultValue(((System.Int16)(3)))]
    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TImeMode ImeMode {
      get {
        Borland.Vcl.TImeMode Result = base.ImeMode;
        return Result;
      }
      set {
        base.ImeMode = value;
      }
    }
    
    [Borland.Vcl.TImeName()]
    [System.ComponentModel.Browsable(true)]
    public System.String ImeName {
      [return: Borland.Vcl.TImeName()]
      get {
        System.String Result = base.ImeName;
        return Result;
      }
      [param: Borland.Vcl.TImeName()]
      set {
        base.ImeName = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(-1)))]
    public System.Boolean ParentBiDiMode {
      get {
        System.Boolean Result = base.ParentBiDiMode;
        return Result;
      }
      set {
        base.ParentBiDiMode = value;
      }
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public Borland.Vcl.TFont get_Font() {
      Borland.Vcl.TFont Result = base.Font;
      return Result;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Font(Borland.Vcl.TFont Value) {
      base.Font = Value;
    }
    
    public System.Boolean stored_Font() {
      System.Boolean Result = base.stored_Font();
      return Result;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public System.String get_Hint() {
      System.String Result = base.Hint;
      return Result;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Hint(System.String Value) {
      base.Hint = Value;
    }
    
    public System.Boolean stored_Hint() {
      System.Boolean Result = base.stored_Hint();
      return Result;
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(-1)))]
    public System.Boolean ParentFont {
      get {
        System.Boolean Result = base.ParentFont;
        return Result;
      }
      set {
        base.ParentFont = value;
      }
    }
    
    [System.ComponentModel.DefaultValue(((System.Int16)(0)))]
    [System.ComponentModel.Browsable(true)]
    public System.Boolean AutoCloseUp {
      get {
        System.Boolean Result = base.AutoCloseUp;
        return Result;
      }
      set {
        base.AutoCloseUp = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(0)))]
    public System.Boolean AutoDropDown {
      get {
        System.Boolean Result = base.AutoDropDown;
        return Result;
      }
      set {
        base.AutoDropDown = value;
      }
    }
    
    [System.ComponentModel.DefaultValue(((System.Int16)(0)))]
    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TEditCharCase CharCase {
      get {
        Borland.Vcl.TEditCharCase Result = base.CharCase;
        return Result;
      }
      set {
        base.CharCase = value;
      }
    }
    
    [System.ComponentModel.DefaultValue(8)]
    [System.ComponentModel.Browsable(true)]
    public System.Int32 DropDownCount {
      get {
        System.Int32 Result = base.DropDownCount;
        return Result;
      }
      [param: System.Runtime.InteropServices.In()]
      set {
        base.DropDownCount = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    public System.Int32 ItemHeight {
      get {
        System.Int32 Result = base.ItemHeight;
        return Result;
      }
      set {
        base.ItemHeight = value;
      }
    }
    
    [System.ComponentModel.DefaultValue(0)]
    [System.ComponentModel.Browsable(true)]
    public System.Int32 MaxLength {
      get {
        System.Int32 Result = base.MaxLength;
        return Result;
      }
      set {
        base.MaxLength = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(15)))]
    public Borland.Vcl.TBevelEdges BevelEdges {
      get {
        Borland.Vcl.TBevelEdges Result = base.BevelEdges;
        return Result;
      }
      [param: System.Runtime.InteropServices.In()]
      set {
        base.BevelEdges = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(2)))]
    public Borland.Vcl.TBevelCut BevelInner {
      get {
        Borland.Vcl.TBevelCut Result = base.BevelInner;
        return Result;
      }
      [param: System.Runtime.InteropServices.In()]
      set {
        base.BevelInner = value;
      }
    }
    
    [System.ComponentModel.DefaultValue(((System.Int16)(0)))]
    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TBevelKind BevelKind {
      get {
        Borland.Vcl.TBevelKind Result = base.BevelKind;
        return Result;
      }
      [param: System.Runtime.InteropServices.In()]
      set {
        base.BevelKind = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(1)))]
    public Borland.Vcl.TBevelCut BevelOuter {
      get {
        Borland.Vcl.TBevelCut Result = base.BevelOuter;
        return Result;
      }
      [param: System.Runtime.InteropServices.In()]
      set {
        base.BevelOuter = value;
      }
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public Borland.Vcl.TColor get_Color() {
      Borland.Vcl.TColor Result = base.Color;
      return Result;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Color(Borland.Vcl.TColor Value) {
      base.Color = Value;
    }
    
    public System.Boolean stored_Color() {
      System.Boolean Result = base.stored_Color();
      return Result;
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(0)))]
    public System.Boolean ParentColor {
      get {
        System.Boolean Result = base.ParentColor;
        return Result;
      }
      set {
        base.ParentColor = value;
      }
    }
    
    /// <summary>
    /// The event accessors are marked Synchronized, so they lock on this instance while they read
    /// or assign the handler.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnChange() {
      Borland.Vcl.TNotifyEvent Result = base.OnChange;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnChange(Borland.Vcl.TNotifyEvent Value) {
      base.OnChange = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnClick() {
      Borland.Vcl.TNotifyEvent Result = base.OnClick;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnClick(Borland.Vcl.TNotifyEvent Value) {
      base.OnClick = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public System.Boolean stored_OnClick() {
      System.Boolean Result = base.stored_OnClick();
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnCloseUp() {
      Borland.Vcl.TNotifyEvent Result = base.OnCloseUp;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnCloseUp(Borland.Vcl.TNotifyEvent Value) {
      base.OnCloseUp = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TContextPopupEvent get_OnContextPopup() {
      Borland.Vcl.TContextPopupEvent Result = base.OnContextPopup;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnContextPopup(Borland.Vcl.TContextPopupEvent Value) {
      base.OnContextPopup = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnDblClick() {
      Borland.Vcl.TNotifyEvent Result = base.OnDblClick;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnDblClick(Borland.Vcl.TNotifyEvent Value) {
      base.OnDblClick = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TDrawItemEvent get_OnDrawItem() {
      Borland.Vcl.TDrawItemEvent Result = base.OnDrawItem;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnDrawItem(Borland.Vcl.TDrawItemEvent Value) {
      base.OnDrawItem = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnDropDown() {
      Borland.Vcl.TNotifyEvent Result = base.OnDropDown;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnDropDown(Borland.Vcl.TNotifyEvent Value) {
      base.OnDropDown = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnEnter() {
      Borland.Vcl.TNotifyEvent Result = base.OnEnter;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnEnter(Borland.Vcl.TNotifyEvent Value) {
      base.OnEnter = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnExit() {
      Borland.Vcl.TNotifyEvent Result = base.OnExit;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnExit(Borland.Vcl.TNotifyEvent Value) {
      base.OnExit = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TKeyEvent get_OnKeyDown() {
      Borland.Vcl.TKeyEvent Result = base.OnKeyDown;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnKeyDown(Borland.Vcl.TKeyEvent Value) {
      base.OnKeyDown = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TKeyPressEvent get_OnKeyPress() {
      Borland.Vcl.TKeyPressEvent Result = base.OnKeyPress;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnKeyPress(Borland.Vcl.TKeyPressEvent Value) {
      base.OnKeyPress = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TKeyEvent get_OnKeyUp() {
      Borland.Vcl.TKeyEvent Result = base.OnKeyUp;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnKeyUp(Borland.Vcl.TKeyEvent Value) {
      base.OnKeyUp = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TMeasureItemEvent get_OnMeasureItem() {
      Borland.Vcl.TMeasureItemEvent Result = base.OnMeasureItem;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnMeasureItem(Borland.Vcl.TMeasureItemEvent Value) {
      base.OnMeasureItem = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnSelect() {
      Borland.Vcl.TNotifyEvent Result = base.OnSelect;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnSelect(Borland.Vcl.TNotifyEvent Value) {
      base.OnSelect = Value;
    }
    
    /// <summary>
    /// The value is routed through the getter and setter above, so it behaves differently in the
    /// designer than at run time. The DefaultValue of 1 matches the getter's fallback when nothing
    /// is selected.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(1)))]
    public AccountsManagerInterfaceUnit.TAccountType SelectedAccountType {
      get {
        AccountsManagerInterfaceUnit.TAccountType Result = this.GetSelectedAccountType();
        return Result;
      }
      [param: System.Runtime.InteropServices.In()]
      set {
        this.SetSelectedAccountType(value);
      }
    }
  }
}
