/*
 * Combo box that lists account types and lets callers read or set the selection as an account-type
 * value instead of an index. InitializeAccountTypes fills the list with one display string per
 * enum value and stores the value itself as each item's object. SetSelectedAccountType searches
 * those objects to move ItemIndex, while GetSelectedAccountType maps the selected text back
 * through TTypesToStrings. FSelectedAccountType is the shared state: the setter writes it on both
 * paths, the design-time getter reads only it, and the constructor and Loaded push it into the
 * selection. The remaining accessors and properties forward to the base control so that its
 * properties and events stay reachable from outside.
 */
namespace AccountTypeComboBoxUnit {
  using Borland.Delphi;
  
  
  /// <summary>
  /// Represents the Windows combo box control.
  /// </summary>
  [Borland.Delphi.TUnitName("AccountTypeComboBoxUnit")]
  public partial class TAccountTypeComboBox : Borland.Vcl.TCustomComboBox {
    
    /// <summary>
    /// Bit tested against ComponentState by the getter, the setter and InitializeAccountTypes. When
    /// the bit is clear they take the run-time path and work on the item list. When it is set, only
    /// FSelectedAccountType is read or written, so no items are built or selected.
    /// </summary>
    internal const System.Int32 DesigningComponentState = 16;
    
    /// <summary>
    /// Holds the last value passed to SetSelectedAccountType, even one that no item matches. In the
    /// designer it is the whole state of SelectedAccountType. At run time the getter ignores it and
    /// reads the displayed item, so it is read back only by the constructor and Loaded.
    /// </summary>
    internal AccountsManagerInterfaceUnit.TAccountType FSelectedAccountType;
    
    /// <summary>
    /// At run time the result comes from the selected item's text, converted by
    /// TTypesToStrings.GetAccountType, not from FSelectedAccountType, so it matches what is
    /// displayed. At design time the field is returned unchanged.
    /// </summary>
    internal AccountsManagerInterfaceUnit.TAccountType GetSelectedAccountType() {
      // Fallback when no usable text is selected. The same value 1 is declared as the DefaultValue
      // of SelectedAccountType.
      AccountsManagerInterfaceUnit.TAccountType Result = ((AccountsManagerInterfaceUnit.TAccountType)(1));
      if (((((System.Int32)(Borland.Vcl.TComponentHelper.get_ComponentState(this))) & DesigningComponentState) == 0)) {
        // Null or zero-length text skips the conversion, so this method never passes such text to
        // GetAccountType, and Result stays 1.
        if (((SelectedItem != null) && (SelectedItem.Length != 0))) {
          Result = TypesToStringsUnit.TTypesToStrings.GetAccountType(SelectedItem);
        }
      }
      else {
        // The item list is not built in the designer, so the field is the only source of the value
        // there.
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
        // The value is stored before the search. An unmatched value is still kept here, while
        // ItemIndex, and with it the run-time getter, keeps showing the earlier item.
        this.FSelectedAccountType = Value;
        // Linear scan in item order. If index 0 holds value 0 and index 1 holds value 1, then
        // Value 1 fails at I = 0 and sets ItemIndex to 1 at I = 1. With an empty list the loop
        // body never runs.
        for (I = 0; (I <= (this.Items.Count - 1)); I++) {
          // The cast unboxes the object stored with each item, which InitializeAccountTypes sets
          // to the enum value itself, so the comparison is between enum values rather than
          // strings.
          if ((((AccountsManagerInterfaceUnit.TAccountType)(this.Items.get_Objects(I)))) == Value) {
            base.ItemIndex = I;
            // Stops at the first match, so if two items carried the same value, the lower index
            // would be selected.
            break;
          }
        }
      }
      else {
        this.FSelectedAccountType = Value;
      }
    }
    
    /// <summary>
    /// Returns the text of the current item, read from Items at ItemIndex. ItemIndex -1 means no
    /// item is selected, and EmptyStr is returned instead of indexing the list.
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
    /// Rebuilds the list only at run time. In the designer the items are left as they are.
    /// </summary>
    internal void InitializeAccountTypes() {
      if (((((System.Int32)(Borland.Vcl.TComponentHelper.get_ComponentState(this))) & DesigningComponentState) == 0)) {
        // The list is cleared first so that a repeated call, such as from the constructor and
        // again later, does not append a second copy of each type.
        this.Items.Clear();
        // Steps the enum through its byte value, starting at 0 and stopping when it reaches 2.
        // Values 0 and 1 are therefore added, in that order.
        AccountsManagerInterfaceUnit.TAccountType I = 0;
        for (; (I != ((AccountsManagerInterfaceUnit.TAccountType)(2))); I = ((AccountsManagerInterfaceUnit.TAccountType)(((System.Byte)(I)) + 1))) {
          // Each item shows the string TTypesToStrings gives for the value and carries the value
          // itself as its object, which SetSelectedAccountType later matches on.
          this.AddItem(TypesToStringsUnit.TTypesToStrings.GetAccountTypeString(I), I);
        }
      }
    }
    
    /// <summary>
    /// Runs after the base class finishes its own Loaded work. Re-applying FSelectedAccountType
    /// then makes ItemIndex follow whatever the field holds once loading is complete.
    /// </summary>
    protected internal override void Loaded() {
      base.Loaded();
      this.SetSelectedAccountType(this.FSelectedAccountType);
    }
    
    /// <summary>
    /// Order matters here: the style is set, then the items are built, and only then can
    /// SetSelectedAccountType find a matching item to select.
    /// </summary>
    public TAccountTypeComboBox(System.ComponentModel.Component AOwner) : 
            base(AOwner) {
      // Drop-down list style limits the control to choosing one of the listed items, so the text
      // always comes from Items and can be mapped back by GetSelectedAccountType.
      base.Style = Borland.Vcl.TComboBoxStyle.csDropDownList;
      this.InitializeAccountTypes();
      // FSelectedAccountType still holds its zero-initialized value here. At run time the item
      // carrying value 0 is selected, not the declared default 1.
      this.SetSelectedAccountType(this.FSelectedAccountType);
    }
    
    /// <summary>
    /// Hidden from the designer's property list and read-only. This is the string that
    /// GetSelectedAccountType converts back to an account type.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public System.String SelectedItem {
      get {
        return this.GetSelectedItem();
      }
    }
    
    /// <summary>
    /// Each SpecialName get_/set_ pair, together with its stored_ partner, re-exposes a base
    /// property through accessor methods with no checks of its own.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public System.Boolean get_Enabled() {
      return base.Enabled;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Enabled(System.Boolean Value) {
      base.Enabled = Value;
    }
    
    /// <summary>
    /// Passes on the base class's answer to whether this property's value is stored, so streaming
    /// behaves as it does for the base control.
    /// </summary>
    public System.Boolean stored_Enabled() {
      return base.stored_Enabled();
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public System.Boolean get_Visible() {
      return base.Visible;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Visible(System.Boolean Value) {
      base.Visible = Value;
    }
    
    public System.Boolean stored_Visible() {
      return base.stored_Visible();
    }
    
    /// <summary>
    /// Properties like this one republish a base property with Browsable(true) so that it appears
    /// in the designer. The get and set accessors go straight to the base.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(-1)))]
    public System.Boolean ParentShowHint {
      get {
        return base.ParentShowHint;
      }
      set {
        base.ParentShowHint = value;
      }
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public System.Boolean get_ShowHint() {
      return base.ShowHint;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_ShowHint(System.Boolean Value) {
      base.ShowHint = Value;
    }
    
    public System.Boolean stored_ShowHint() {
      return base.stored_ShowHint();
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public Borland.Vcl.TAnchors get_Anchors() {
      return base.Anchors;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Anchors(Borland.Vcl.TAnchors Value) {
      base.Anchors = Value;
    }
    
    public System.Boolean stored_Anchors() {
      return base.stored_Anchors();
    }
    
    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TSizeConstraints Constraints {
      get {
        return base.Constraints;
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
        return base.TabOrder;
      }
      set {
        base.TabOrder = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(-1)))]
    public System.Boolean TabStop {
      get {
        return base.TabStop;
      }
      set {
        base.TabStop = value;
      }
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public System.Boolean get_Ctl3D() {
      return base.Ctl3D;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Ctl3D(System.Boolean Value) {
      base.Ctl3D = Value;
    }
    
    public System.Boolean stored_Ctl3D() {
      return base.stored_Ctl3D();
    }
    
    [System.ComponentModel.DefaultValue(((System.Int16)(-1)))]
    [System.ComponentModel.Browsable(true)]
    public System.Boolean ParentCtl3D {
      get {
        return base.ParentCtl3D;
      }
      set {
        base.ParentCtl3D = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TPopupMenu PopupMenu {
      get {
        return base.PopupMenu;
      }
      set {
        base.PopupMenu = value;
      }
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public Borland.Vcl.TBiDiMode get_BiDiMode() {
      return base.BiDiMode;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_BiDiMode(Borland.Vcl.TBiDiMode Value) {
      base.BiDiMode = Value;
    }
    
    public System.Boolean stored_BiDiMode() {
      return base.stored_BiDiMode();
    }
    
    [System.ComponentModel.DefaultValue(((System.Int16)(3)))]
    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TImeMode ImeMode {
      get {
        return base.ImeMode;
      }
      set {
        base.ImeMode = value;
      }
    }
    
    /// <summary>
    /// The TImeName attribute is applied to the property, to the getter's return value and to the
    /// setter's parameter, matching how it is marked in each position.
    /// </summary>
    [Borland.Vcl.TImeName()]
    [System.ComponentModel.Browsable(true)]
    public System.String ImeName {
      [return: Borland.Vcl.TImeName()]
      get {
        return base.ImeName;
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
        return base.ParentBiDiMode;
      }
      set {
        base.ParentBiDiMode = value;
      }
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public Borland.Vcl.TFont get_Font() {
      return base.Font;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Font(Borland.Vcl.TFont Value) {
      base.Font = Value;
    }
    
    public System.Boolean stored_Font() {
      return base.stored_Font();
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public System.String get_Hint() {
      return base.Hint;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Hint(System.String Value) {
      base.Hint = Value;
    }
    
    public System.Boolean stored_Hint() {
      return base.stored_Hint();
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(-1)))]
    public System.Boolean ParentFont {
      get {
        return base.ParentFont;
      }
      set {
        base.ParentFont = value;
      }
    }
    
    [System.ComponentModel.DefaultValue(((System.Int16)(0)))]
    [System.ComponentModel.Browsable(true)]
    public System.Boolean AutoCloseUp {
      get {
        return base.AutoCloseUp;
      }
      set {
        base.AutoCloseUp = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(0)))]
    public System.Boolean AutoDropDown {
      get {
        return base.AutoDropDown;
      }
      set {
        base.AutoDropDown = value;
      }
    }
    
    [System.ComponentModel.DefaultValue(((System.Int16)(0)))]
    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TEditCharCase CharCase {
      get {
        return base.CharCase;
      }
      set {
        base.CharCase = value;
      }
    }
    
    /// <summary>
    /// A default of 8 is declared for the designer. The value itself is held and used by the base
    /// control.
    /// </summary>
    [System.ComponentModel.DefaultValue(8)]
    [System.ComponentModel.Browsable(true)]
    public System.Int32 DropDownCount {
      get {
        return base.DropDownCount;
      }
      [param: System.Runtime.InteropServices.In()]
      set {
        base.DropDownCount = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    public System.Int32 ItemHeight {
      get {
        return base.ItemHeight;
      }
      set {
        base.ItemHeight = value;
      }
    }
    
    [System.ComponentModel.DefaultValue(0)]
    [System.ComponentModel.Browsable(true)]
    public System.Int32 MaxLength {
      get {
        return base.MaxLength;
      }
      set {
        base.MaxLength = value;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(15)))]
    public Borland.Vcl.TBevelEdges BevelEdges {
      get {
        return base.BevelEdges;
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
        return base.BevelInner;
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
        return base.BevelKind;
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
        return base.BevelOuter;
      }
      [param: System.Runtime.InteropServices.In()]
      set {
        base.BevelOuter = value;
      }
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public Borland.Vcl.TColor get_Color() {
      return base.Color;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Color(Borland.Vcl.TColor Value) {
      base.Color = Value;
    }
    
    public System.Boolean stored_Color() {
      return base.stored_Color();
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(0)))]
    public System.Boolean ParentColor {
      get {
        return base.ParentColor;
      }
      set {
        base.ParentColor = value;
      }
    }
    
    /// <summary>
    /// The event accessors are marked Synchronized, so each get or set takes a lock on this
    /// instance while it reads or replaces the base handler.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnChange() {
      return base.OnChange;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnChange(Borland.Vcl.TNotifyEvent Value) {
      base.OnChange = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnClick() {
      return base.OnClick;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnClick(Borland.Vcl.TNotifyEvent Value) {
      base.OnClick = Value;
    }
    
    /// <summary>
    /// The only event with a stored_ method. It forwards the base class's stored decision for
    /// OnClick.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public System.Boolean stored_OnClick() {
      return base.stored_OnClick();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnCloseUp() {
      return base.OnCloseUp;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnCloseUp(Borland.Vcl.TNotifyEvent Value) {
      base.OnCloseUp = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TContextPopupEvent get_OnContextPopup() {
      return base.OnContextPopup;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnContextPopup(Borland.Vcl.TContextPopupEvent Value) {
      base.OnContextPopup = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnDblClick() {
      return base.OnDblClick;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnDblClick(Borland.Vcl.TNotifyEvent Value) {
      base.OnDblClick = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TDrawItemEvent get_OnDrawItem() {
      return base.OnDrawItem;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnDrawItem(Borland.Vcl.TDrawItemEvent Value) {
      base.OnDrawItem = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnDropDown() {
      return base.OnDropDown;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnDropDown(Borland.Vcl.TNotifyEvent Value) {
      base.OnDropDown = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnEnter() {
      return base.OnEnter;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnEnter(Borland.Vcl.TNotifyEvent Value) {
      base.OnEnter = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnExit() {
      return base.OnExit;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnExit(Borland.Vcl.TNotifyEvent Value) {
      base.OnExit = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TKeyEvent get_OnKeyDown() {
      return base.OnKeyDown;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnKeyDown(Borland.Vcl.TKeyEvent Value) {
      base.OnKeyDown = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TKeyPressEvent get_OnKeyPress() {
      return base.OnKeyPress;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnKeyPress(Borland.Vcl.TKeyPressEvent Value) {
      base.OnKeyPress = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TKeyEvent get_OnKeyUp() {
      return base.OnKeyUp;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnKeyUp(Borland.Vcl.TKeyEvent Value) {
      base.OnKeyUp = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TMeasureItemEvent get_OnMeasureItem() {
      return base.OnMeasureItem;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnMeasureItem(Borland.Vcl.TMeasureItemEvent Value) {
      base.OnMeasureItem = Value;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnSelect() {
      return base.OnSelect;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnSelect(Borland.Vcl.TNotifyEvent Value) {
      base.OnSelect = Value;
    }
    
    /// <summary>
    /// Designer-visible form of the selection as an account-type value. Reads go through
    /// GetSelectedAccountType and writes through SetSelectedAccountType, so a run-time read
    /// reflects the displayed item and a design-time read returns the last value written.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(((System.Int16)(1)))]
    public AccountsManagerInterfaceUnit.TAccountType SelectedAccountType {
      get {
        return this.GetSelectedAccountType();
      }
      [param: System.Runtime.InteropServices.In()]
      set {
        this.SetSelectedAccountType(value);
      }
    }
  }
}
