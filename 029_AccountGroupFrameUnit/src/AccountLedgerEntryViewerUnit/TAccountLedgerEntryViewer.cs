/*
 * A panel that hosts one ledger-entry frame, which fills its client area, and passes almost every
 * property and both event handlers straight through to that frame. The frame owns the real state,
 * so reading a property here returns whatever the frame holds right now. Locked is the exception:
 * it is stored in this panel and reaches the frame only when Init runs. Set Locked before calling
 * Init, and call Init again after changing it. Each event keeps a single handler: adding one
 * replaces the frame's current handler, and removing does nothing.
 */
namespace AccountLedgerEntryViewerUnit {
public partial class TAccountLedgerEntryViewer : Borland.Vcl.TCustomPanel {
  public TAccountLedgerEntryViewer(System.ComponentModel.Component AOwner) : base(AOwner) {
    // The panel is the frame's owner, and Parent makes the frame show inside this panel; alClient
    // then sizes the frame to fill the panel and keeps it that size on resize.
    FFrame = new AccountLedgerEntryFrameUnit.TAccountLedgerEntryFrame(this);
    FFrame.Parent = this;
    FFrame.Align = Borland.Vcl.TAlign.alClient;
    // Double buffering plus no outer bevel lets the panel act only as a container, so the frame's
    // own drawing is all that shows.
    DoubleBuffered = true;
    BevelOuter = Borland.Vcl.TBevelCut.bvNone;
  }
  internal AccountLedgerEntryFrameUnit.TAccountLedgerEntryFrame FFrame;
  /// <summary>
  /// Backing store for Locked. It is not forwarded when set; Init copies it into the frame.
  /// </summary>
  internal bool FLocked;
  /// <summary>
  /// Closes any open in-place editor in the frame, with false passed for both of HideEditor's
  /// flags.
  /// </summary>
  public void StopEdit() {
		FFrame.HideEditor(false, false);
  }
  public void Init() {
    // The lock state is copied before FFrame.Init so the frame initialises with the current value.
    // A later change to Locked has no effect until Init is called again.
    FFrame.Locked = Locked;
    FFrame.Init();
  }
  /// <summary>
  /// Browsable(false) hides these pass-through properties from the designer's property list, so
  /// they are set only at run time.
  /// </summary>
  [System.ComponentModel.Browsable(false)]
  public AccountsManagerInterfaceUnit.IAccountsManager AccountsManager {
    get {
      return GetAccountsManager();
    }
    [param: System.Runtime.InteropServices.In]
    set {
      SetAccountsManager(value);
    }
  }
  internal string GetAccountId() {
		return FFrame.AccountId;
  }
  internal AccountsManagerInterfaceUnit.IAccountsManager GetAccountsManager() {
		return FFrame.AccountsManager;
  }
  internal int GetAccountUniqueId() {
		return FFrame.AccountUniqueId;
  }
  internal AccountLedgerEntryFrameUnit.TLedgerEntryChange GetActiveLedgerEntryChange() {
		return FFrame.get_OnActiveLedgerEntryChange();
  }
  internal AccountLedgerEntryFrameUnit.TLedgerEntryChange GetFinancialYearChange() {
		return FFrame.get_OnFinancialYearChange();
  }
  internal int GetFinancialYearUniqueId() {
		return FFrame.FinancialYearUniqueId;
  }
  internal void SetAccountId([System.Runtime.InteropServices.In] string Value) {
		FFrame.AccountId = Value;
  }
  internal void SetAccountsManager([System.Runtime.InteropServices.In] AccountsManagerInterfaceUnit.IAccountsManager Value) {
		FFrame.AccountsManager = Value;
  }
  internal void SetAccountUniqueId([System.Runtime.InteropServices.In] int Value) {
		FFrame.AccountUniqueId = Value;
  }
  internal void SetActiveLedgerEntryChange([System.Runtime.InteropServices.In] AccountLedgerEntryFrameUnit.TLedgerEntryChange Value) {
		FFrame.set_OnActiveLedgerEntryChange(Value);
  }
  internal void SetFinancialYearChange([System.Runtime.InteropServices.In] AccountLedgerEntryFrameUnit.TLedgerEntryChange Value) {
		FFrame.set_OnFinancialYearChange(Value);
  }
  internal void SetFinancialYearUniqueId([System.Runtime.InteropServices.In] int Value) {
		FFrame.FinancialYearUniqueId = Value;
  }
  internal int GetPeriodUniqueId() {
		return FFrame.PeriodUniqueId;
  }
  internal void SetPeriodUniqueId([System.Runtime.InteropServices.In] int Value) {
		FFrame.PeriodUniqueId = Value;
  }
  internal AccountsManagerInterfaceUnit.IAccount GetAccount() {
		return FFrame.Account;
  }
  internal AccountsManagerInterfaceUnit.ILedgerEntry GetActiveLedgerEntry() {
		return FFrame.ActiveLedgerEntry;
  }
  internal void SetAccount([System.Runtime.InteropServices.In] AccountsManagerInterfaceUnit.IAccount Value) {
		FFrame.Account = Value;
  }
  internal void SetActiveLedgerEntry([System.Runtime.InteropServices.In] AccountsManagerInterfaceUnit.ILedgerEntry Value) {
		FFrame.ActiveLedgerEntry = Value;
  }
  internal DataProviderInterfaceUnit.IDataProvider GetDataProvider() {
		return FFrame.DataProvider;
  }
  internal void SetDataProvider([System.Runtime.InteropServices.In] DataProviderInterfaceUnit.IDataProvider Value) {
		FFrame.DataProvider = Value;
  }
  internal string GetKeyToRegistry() {
		return FFrame.KeyToRegistry;
  }
  internal void SetKeyToRegistry([System.Runtime.InteropServices.In] string Value) {
		FFrame.KeyToRegistry = Value;
  }
  /// <summary>
  /// This value has only a getter here; the panel can read it from the frame but never set it.
  /// </summary>
  internal int GetActiveUnknownLedgerPeriodUniqueId() {
		return FFrame.ActiveUnknownLedgerPeriodUniqueId;
  }
  [System.ComponentModel.Browsable(false)]
  public string AccountId {
    get {
      return GetAccountId();
    }
    [param: System.Runtime.InteropServices.In]
    set {
      SetAccountId(value);
    }
  }
  [System.ComponentModel.Browsable(false)]
  public int AccountUniqueId {
    get {
      return GetAccountUniqueId();
    }
    [param: System.Runtime.InteropServices.In]
    set {
      SetAccountUniqueId(value);
    }
  }
  /// <summary>
  /// Synchronized takes a lock on this viewer instance, so only one thread at a time runs any of
  /// these handler accessors on the same viewer.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public AccountLedgerEntryFrameUnit.TLedgerEntryChange get_OnActiveLedgerEntryChange() {
    return GetActiveLedgerEntryChange();
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnActiveLedgerEntryChange([System.Runtime.InteropServices.In] AccountLedgerEntryFrameUnit.TLedgerEntryChange Value) {
    SetActiveLedgerEntryChange(Value);
  }
  /// <summary>
  /// The frame holds one handler. Adding a handler replaces the one already there, and the empty
  /// remove leaves it in place, so the last handler added stays until another replaces it.
  /// </summary>
  public event AccountLedgerEntryFrameUnit.TLedgerEntryChange OnActiveLedgerEntryChange {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      set_OnActiveLedgerEntryChange(value);
    }
    remove {
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public AccountLedgerEntryFrameUnit.TLedgerEntryChange get_OnFinancialYearChange() {
    return GetFinancialYearChange();
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnFinancialYearChange([System.Runtime.InteropServices.In] AccountLedgerEntryFrameUnit.TLedgerEntryChange Value) {
    SetFinancialYearChange(Value);
  }
  /// <summary>
  /// Behaves like OnActiveLedgerEntryChange: adding replaces the single handler in the frame, and
  /// removing has no effect.
  /// </summary>
  public event AccountLedgerEntryFrameUnit.TLedgerEntryChange OnFinancialYearChange {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      set_OnFinancialYearChange(value);
    }
    remove {
    }
  }
  [System.ComponentModel.Browsable(false)]
  public int FinancialYearUniqueId {
    get {
      return GetFinancialYearUniqueId();
    }
    [param: System.Runtime.InteropServices.In]
    set {
      SetFinancialYearUniqueId(value);
    }
  }
  [System.ComponentModel.Browsable(false)]
  public int PeriodUniqueId {
    get {
      return GetPeriodUniqueId();
    }
    [param: System.Runtime.InteropServices.In]
    set {
      SetPeriodUniqueId(value);
    }
  }
  [System.ComponentModel.Browsable(false)]
  public AccountsManagerInterfaceUnit.IAccount Account {
    get {
      return GetAccount();
    }
    [param: System.Runtime.InteropServices.In]
    set {
      SetAccount(value);
    }
  }
  [System.ComponentModel.Browsable(false)]
  public AccountsManagerInterfaceUnit.ILedgerEntry ActiveLedgerEntry {
    get {
      return GetActiveLedgerEntry();
    }
    [param: System.Runtime.InteropServices.In]
    set {
      SetActiveLedgerEntry(value);
    }
  }
  [System.ComponentModel.Browsable(false)]
  public int ActiveUnknownLedgerPeriodUniqueId {
    get {
      return GetActiveUnknownLedgerPeriodUniqueId();
    }
  }
  [System.ComponentModel.Browsable(false)]
  public DataProviderInterfaceUnit.IDataProvider DataProvider {
    get {
      return GetDataProvider();
    }
    [param: System.Runtime.InteropServices.In]
    set {
      SetDataProvider(value);
    }
  }
  [System.ComponentModel.Browsable(false)]
  public string KeyToRegistry {
    get {
      return GetKeyToRegistry();
    }
    [param: System.Runtime.InteropServices.In]
    set {
      SetKeyToRegistry(value);
    }
  }
  /// <summary>
  /// Unlike the other properties, this one is held in the panel and does not read from or write to
  /// the frame.
  /// </summary>
  [System.ComponentModel.Browsable(false)]
  public bool Locked {
    get {
      return FLocked;
    }
    set {
      FLocked = value;
    }
  }
  }
}
