/*
 * Wraps one journal entries frame that fills the panel and passes every property, Init and the
 * active-entry event straight through to it, so the frame holds all the state. The constructor
 * creates, parents and aligns the frame, so the properties can be used as soon as the viewer
 * exists.
 */
namespace JournalEntriesViewerUnit {
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AccountsManagerInterfaceUnit;
    using JournalEntriesFrameUnit;
    using DataProviderInterfaceUnit;

[Borland.Delphi.TUnitNameAttribute("JournalEntriesViewerUnit")]
public partial class TJournalEntriesViewer : TCustomPanel {
    /// <summary>
    /// Created in the constructor; every accessor reads or writes through it.
    /// </summary>
    internal TJournalEntriesFrame FFrame;
    // TJournalEntriesFrame

    internal IAccountsManager GetAccountsManager(){
    return this.FFrame.AccountsManager;
  }


    internal ILedgerEntry GetActiveLedgerEntry(){
    return this.FFrame.ActiveLedgerEntry;
  }


    /// <summary>
    /// Reads the handler stored on the frame; the viewer keeps no copy of its own.
    /// </summary>
    internal TActiveLedgerEntryChange GetActiveLedgerEntryChange(){
    return this.FFrame.get_OnActiveLedgerEntryChange();
  }


    internal int GetJournalEntryUniqueId(){
    return this.FFrame.JournalEntryUniqueId;
  }


    internal void SetAccountsManager([In] IAccountsManager Value){
    this.FFrame.AccountsManager = Value;
  }


    internal void SetActiveLedgerEntryChange([In] TActiveLedgerEntryChange Value){
    this.FFrame.set_OnActiveLedgerEntryChange(Value);
  }


    internal void SetJournalEntryUniqueId([In] int Value){
    this.FFrame.JournalEntryUniqueId = Value;
  }


    internal DataProviderInterfaceUnit.IDataProvider GetDataProvider(){
    return this.FFrame.DataProvider;
  }


    internal void SetDataProvider([In] DataProviderInterfaceUnit.IDataProvider Value){
    this.FFrame.DataProvider = Value;
  }


    internal string GetKeyToRegistry(){
    return this.FFrame.KeyToRegistry;
  }


    internal void SetKeyToRegistry([In] string Value){
    this.FFrame.KeyToRegistry = Value;
  }


    public TJournalEntriesViewer(Component AOwner):base(AOwner) {
    this.FFrame = new TJournalEntriesFrame(this);
    this.FFrame.Parent = this;
    this.FFrame.Align = TAlign.alClient;
    this.BevelOuter = TBevelCut.bvNone;
  }


    /// <summary>
    /// Initialises the frame; TAccountViewerContainer.Init calls this.
    /// </summary>
    public void Init(){
    this.FFrame.Init();
  }


    [Browsable(false)]
    public IAccountsManager AccountsManager {
    get { return GetAccountsManager();  }
    [param: In]
    set { SetAccountsManager(value); }
  }


    [Browsable(false)]
    public int JournalEntryUniqueId {
    get { return GetJournalEntryUniqueId();  }
    [param: In]
    set { SetJournalEntryUniqueId(value); }
  }


    [Browsable(false)]
    public ILedgerEntry ActiveLedgerEntry {
    get { return GetActiveLedgerEntry();  }
  }


    [Browsable(false)]
    public DataProviderInterfaceUnit.IDataProvider DataProvider {
    get { return GetDataProvider();  }
    [param: In]
    set { SetDataProvider(value); }
  }


    [Browsable(false)]
    public string KeyToRegistry {
    get { return GetKeyToRegistry();  }
    [param: In]
    set { SetKeyToRegistry(value); }
  }


    /// <summary>
    /// Synchronized locks on this instance for the call; the handler itself is stored in the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TActiveLedgerEntryChange get_OnActiveLedgerEntryChange() {
    return GetActiveLedgerEntryChange();
  }


    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnActiveLedgerEntryChange([In] TActiveLedgerEntryChange Value) {
    SetActiveLedgerEntryChange(Value);
  }


    /// <summary>
    /// Holds a single handler: add replaces whatever the frame held rather than combining with it,
    /// and remove clears the handler only when the given one is the current one, so removing any
    /// other handler does nothing.
    /// </summary>
    public event TActiveLedgerEntryChange OnActiveLedgerEntryChange {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { set_OnActiveLedgerEntryChange(value); }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      if (get_OnActiveLedgerEntryChange() == value) {
        set_OnActiveLedgerEntryChange(null);
      }
    }
  }

}

}
