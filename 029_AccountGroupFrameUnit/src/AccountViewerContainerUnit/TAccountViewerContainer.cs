/*
 * Stacks several account viewers in one panel and keeps them in step: an account group viewer on
 * top, a ledger entry viewer in the middle, and a bottom panel showing either the journal entries
 * viewer or the unknown ledger entries viewer, with two splitters between them. The constructor
 * only creates the children. Loaded parents, aligns and wires them, and Init then initialises two
 * of them and restores the saved bottom height. Selection flows downward: group changes retarget
 * the ledger viewer, and ledger changes choose the bottom viewer. Setters fan shared values out to
 * the children, and splitter moves save heights under the registry key.
 */
namespace AccountViewerContainerUnit {
    using Borland.Delphi;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using System.ComponentModel;
    using AccountsManagerInterfaceUnit;
    using AccountGroupFrameUnit;
    using AccountGroupViewerUnit;
    using AccountLedgerEntryFrameUnit;
    using AccountLedgerEntryViewerUnit;
    using JournalEntriesViewerUnit;
    using UnknownLedgerEntriesViewUnit;
    using DataProviderInterfaceUnit;
    using CYVEVIASettingsUnit;

[Borland.Delphi.TUnitNameAttribute("AccountViewerContainerUnit")]
public partial class TAccountViewerContainer : TCustomPanel {
    /// <summary>
    /// Same value the constructor assigns to Height as the starting panel height.
    /// </summary>
    internal const ushort OriginalHeight = 400;
    internal TAccountGroupViewer FAccountGroupViewer;
    // TAccountGroupViewer

    internal TAccountLedgerEntryViewer FAccountLedgerEntryViewer;
    // TAccountLedgerEntryViewer

    internal TJournalEntriesViewer FJournalEntriesViewer;
    // TJournalEntriesViewer

    internal TUnknownLedgerEntriesViewer FUnknownLedgerEntriesViewer;
    // TUnknownLedgerEntriesViewer

    internal TPanel FJournalEntriesPanel;
    // TPanel

    internal TSplitter FSplitter1;
    // TSplitter

    internal TSplitter FSplitter2;
    // TSplitter

    internal IAccountsManager FAccountsManager;
    // IAccountsManager

    internal int FFinancialYearUniqueId;
    /// <summary>
    /// Settings key under which splitter heights are saved and read; when it is null or empty, no
    /// height is read or written.
    /// </summary>
    internal string FKeyToRegistry;
    /// <summary>
    /// Kept only for the SingleFrame property; the constructor starts it as false.
    /// </summary>
    internal bool FSingleFrame;
    internal DataProviderInterfaceUnit.IDataProvider FDataProvider;
    // IDataProvider

    internal void SetAccountsManager([In] IAccountsManager Value){
    // Caches the manager so Loaded can hand it to the children again, then pushes it to all four
    // viewers at once. The children exist from the constructor, so this setter works before Loaded
    // too.
    this.FAccountsManager = Value;
    this.FAccountGroupViewer.AccountsManager = Value;
    this.FAccountLedgerEntryViewer.AccountsManager = Value;
    this.FJournalEntriesViewer.AccountsManager = Value;
    this.FUnknownLedgerEntriesViewer.AccountsManager = Value;
  }


    internal int GetFinancialYearUniqueId(){
    return this.FFinancialYearUniqueId;
  }


    internal void SetFinancialYearUniqueId([In] int Value){
    // Sets only the group and ledger viewers. The getter returns this cached field, so a year
    // later picked inside the group viewer does not show up here, even though AccountGroupChanged
    // forwards that year to the ledger viewer.
    this.FFinancialYearUniqueId = Value;
    this.FAccountGroupViewer.FinancialYearUniqueId = Value;
    this.FAccountLedgerEntryViewer.FinancialYearUniqueId = Value;
  }


    internal void SetSingleFrame([In] bool Value){
    if (this.FSingleFrame != Value) {
      this.FSingleFrame = Value;
    }
  }


    internal bool GetUseAccountGroup(){
    return this.FAccountGroupViewer.InUse;
  }


    internal void SetUseAccountGroup([In] bool Value){
    // The group viewer's InUse flag is the only store for this value; Loaded reads it back to show
    // or hide both the group viewer and the first splitter.
    this.FAccountGroupViewer.InUse = Value;
  }


    /// <summary>
    /// Handler for the group viewer's active account, financial year and period changes, all wired
    /// in Loaded. It copies the sender's year, then its period and account ids, into the ledger
    /// viewer, using -1 when no period or account is active. For example, with a period selected
    /// but no account, the ledger viewer gets that period's id and AccountUniqueId -1.
    /// </summary>
    internal void AccountGroupChanged(TAccountGroupFrame Sender){
    this.FAccountLedgerEntryViewer.FinancialYearUniqueId = Sender.FinancialYearUniqueId;
    if (Sender.ActivePeriod != null) {
      this.FAccountLedgerEntryViewer.PeriodUniqueId = Sender.ActivePeriod.GetUniqueId();
    }else {
      this.FAccountLedgerEntryViewer.PeriodUniqueId = -1;
    }
    if (Sender.ActiveAccount != null) {
      this.FAccountLedgerEntryViewer.AccountUniqueId = Sender.ActiveAccount.GetUniqueId();
    }else {
      this.FAccountLedgerEntryViewer.AccountUniqueId = -1;
    }
  }


    /// <summary>
    /// Handler for the ledger viewer's active entry and financial year changes. With an active
    /// entry, the journal viewer gets that entry's journal entry id and replaces the unknown
    /// viewer. Without one, the journal id is reset to -1 and the frame's unknown-ledger period
    /// decides the rest: -1 hides the unknown viewer, and any other value points it at that period
    /// and the frame's account, then shows it.
    /// </summary>
    internal void LedgerEntryChanged(TAccountLedgerEntryFrame AccountLedgerEntryFrame){
    // Taken from the frame rather than from FAccountsManager, so the journal viewer follows
    // whatever manager the ledger frame holds.
    this.FJournalEntriesViewer.AccountsManager = AccountLedgerEntryFrame.AccountsManager;
    if (AccountLedgerEntryFrame.ActiveLedgerEntry != null) {
      this.FJournalEntriesViewer.JournalEntryUniqueId = AccountLedgerEntryFrame.ActiveLedgerEntry.GetJournalEntryUniqueId();
      this.FUnknownLedgerEntriesViewer.Visible = false;
      this.FJournalEntriesViewer.Visible = true;
    }else {
      this.FJournalEntriesViewer.JournalEntryUniqueId = -1;
      if (AccountLedgerEntryFrame.ActiveUnknownLedgerPeriodUniqueId == -1) {
        this.SetUnknownLedgerViewVisible(false);
      }else {
        this.FUnknownLedgerEntriesViewer.PeriodUniqueId = AccountLedgerEntryFrame.ActiveUnknownLedgerPeriodUniqueId;
        this.FUnknownLedgerEntriesViewer.AccountUniqueId = AccountLedgerEntryFrame.AccountUniqueId;
        this.SetUnknownLedgerViewVisible(true);
      }
    }
  }


    /// <summary>
    /// The index is passed straight to the group viewer's indexer; no range check is done here.
    /// </summary>
    internal IAccount GetAccount(int I){
    return this.FAccountGroupViewer[I];
  }


    internal int GetAccountCount(){
    return this.FAccountGroupViewer.AccountCount;
  }


    internal TAccountGroupColumns GetShowColumnData(){
    return this.FAccountGroupViewer.ShowColumnData;
  }


    internal void SetShowColumnData([In] TAccountGroupColumns Value){
    this.FAccountGroupViewer.ShowColumnData = Value;
  }


    internal DataProviderInterfaceUnit.IDataProvider GetDataProvider(){
    return this.FDataProvider;
  }


    internal void SetDataProvider([In] DataProviderInterfaceUnit.IDataProvider Value){
    // Stores the provider and hands it to all four viewers; unlike the registry key, every child
    // receives it.
    this.FDataProvider = Value;
    this.FAccountGroupViewer.DataProvider = Value;
    this.FAccountLedgerEntryViewer.DataProvider = Value;
    this.FJournalEntriesViewer.DataProvider = Value;
    this.FUnknownLedgerEntriesViewer.DataProvider = Value;
  }


    internal string GetKeyToRegistry(){
    return this.FKeyToRegistry;
  }


    internal void SetKeyToRegistry([In] string Value){
    // Forwarded only to the ledger and journal viewers; the container also keeps it for its own
    // height reads and writes in Loaded, Init and the splitter handlers.
    this.FKeyToRegistry = Value;
    this.FAccountLedgerEntryViewer.KeyToRegistry = Value;
    this.FJournalEntriesViewer.KeyToRegistry = Value;
  }


    /// <summary>
    /// Read from the ledger viewer, so it reflects ids pushed there by AccountGroupChanged as well
    /// as those set through SetAccountUniqueId.
    /// </summary>
    internal int GetAccountUniqueId(){
    return this.FAccountLedgerEntryViewer.AccountUniqueId;
  }


    internal int GetPeriodUniqueId(){
    return this.FAccountLedgerEntryViewer.PeriodUniqueId;
  }


    internal void SetAccountUniqueId([In] int Value){
    this.FAccountLedgerEntryViewer.AccountUniqueId = Value;
  }


    internal void SetPeriodUniqueId([In] int Value){
    this.FAccountLedgerEntryViewer.PeriodUniqueId = Value;
  }


    /// <summary>
    /// Switches the bottom panel between its two viewers, setting the journal viewer to the
    /// opposite of the unknown viewer. Returns without writing when the unknown viewer already has
    /// the requested visibility.
    /// </summary>
    internal void SetUnknownLedgerViewVisible(bool Value){
    if (this.FUnknownLedgerEntriesViewer.Visible != Value) {
      this.FJournalEntriesViewer.Visible = !Value;
      this.FUnknownLedgerEntriesViewer.Visible = Value;
    }
  }


    /// <summary>
    /// Saves the group viewer's new height under AccountGroupViewerHeight, but only when bit 16 of
    /// the component state is clear and a registry key is set; Loaded reads the value back.
    /// </summary>
    internal void Splitter1Moved(Object Sender){
    if (((int)TComponentHelper.get_ComponentState(this)&16) == 0 && !string.IsNullOrEmpty(this.FKeyToRegistry)) {
      TMEPSettings.GetInstance().WriteInteger(this.FKeyToRegistry, "AccountGroupViewerHeight", this.FAccountGroupViewer.Height, false);
    }
  }


    /// <summary>
    /// Saves the bottom panel's height, not the journal viewer's, because the panel holds whichever
    /// bottom viewer is shown; Init reads the value back.
    /// </summary>
    internal void Splitter2Moved(Object Sender){
    if (((int)TComponentHelper.get_ComponentState(this)&16) == 0 && !string.IsNullOrEmpty(this.FKeyToRegistry)) {
      TMEPSettings.GetInstance().WriteInteger(this.FKeyToRegistry, "JournalEntriesViewerHeight", this.FJournalEntriesPanel.Height, false);
    }
  }


    /// <summary>
    /// Builds the layout once the component's properties are loaded. Top values are set before
    /// Align, so the top-aligned group viewer and first splitter stack in that order, and the
    /// bottom panel and second splitter likewise stack from the bottom.
    /// </summary>
    protected internal override void Loaded(){
    base.Loaded();
    this.FAccountGroupViewer.Parent = this;
    this.FAccountGroupViewer.AccountsManager = this.FAccountsManager;
    this.FAccountGroupViewer.Top = 0;
    this.FAccountGroupViewer.Height = 133;
    this.FAccountGroupViewer.Constraints.MinHeight = 20;
    this.FAccountGroupViewer.Align = TAlign.alTop;
    this.FAccountGroupViewer.set_OnActiveAccountChange(new TAccountGroupChange(this.AccountGroupChanged));
    this.FAccountGroupViewer.set_OnFinancialYearChange(new TAccountGroupChange(this.AccountGroupChanged));
    this.FAccountGroupViewer.set_OnPeriodChange(new TAccountGroupChange(this.AccountGroupChanged));
    this.FSplitter1.Parent = this;
    this.FSplitter1.Top = this.FAccountGroupViewer.Top+this.FAccountGroupViewer.Height+1;
    this.FSplitter1.Align = TAlign.alTop;
    this.FSplitter1.Height = 6;
    this.FSplitter1.OnMoved = new TNotifyEvent(this.Splitter1Moved);
    this.FAccountLedgerEntryViewer.Parent = this;
    this.FAccountLedgerEntryViewer.AccountsManager = this.FAccountsManager;
    this.FAccountLedgerEntryViewer.Visible = true;
    this.FAccountLedgerEntryViewer.Top = this.FSplitter1.Top+this.FSplitter1.Height+1;
    this.FAccountLedgerEntryViewer.Height = 133;
    this.FAccountLedgerEntryViewer.Constraints.MinHeight = 20;
    // Left unaligned here and switched to alClient only after the bottom panel and second splitter
    // are placed, so it fills the space left between them.
    this.FAccountLedgerEntryViewer.Align = TAlign.alNone;
    this.FAccountLedgerEntryViewer.set_OnActiveLedgerEntryChange(new TLedgerEntryChange(this.LedgerEntryChanged));
    this.FAccountLedgerEntryViewer.set_OnFinancialYearChange(new TLedgerEntryChange(this.LedgerEntryChanged));
    this.FJournalEntriesPanel.Parent = this;
    this.FJournalEntriesPanel.BevelOuter = TBevelCut.bvNone;
    this.FJournalEntriesPanel.Visible = true;
    this.FJournalEntriesPanel.Height = 133;
    this.FJournalEntriesPanel.Top = this.FSplitter1.Top+this.FSplitter1.Height+1;
    this.FJournalEntriesPanel.Align = TAlign.alBottom;
    this.FJournalEntriesPanel.Constraints.MinHeight = 40;
    // Both bottom viewers are client-aligned in the same panel; only one is meant to be visible,
    // starting with the journal viewer.
    this.FJournalEntriesViewer.Parent = this.FJournalEntriesPanel;
    this.FJournalEntriesViewer.AccountsManager = this.FAccountsManager;
    this.FJournalEntriesViewer.Visible = true;
    this.FJournalEntriesViewer.Align = TAlign.alClient;
    this.FJournalEntriesViewer.Constraints.MinHeight = 20;
    this.FUnknownLedgerEntriesViewer.Parent = this.FJournalEntriesPanel;
    this.FUnknownLedgerEntriesViewer.Align = TAlign.alClient;
    this.FUnknownLedgerEntriesViewer.Visible = false;
    this.FUnknownLedgerEntriesViewer.AccountsManager = this.FAccountsManager;
    this.FUnknownLedgerEntriesViewer.Constraints.MinHeight = 20;
    this.FSplitter2.Parent = this;
    // Placed just above the bottom panel's top, so the splitter ends up between the ledger viewer
    // and the panel.
    this.FSplitter2.Top = this.FJournalEntriesPanel.Top-this.FSplitter2.Height-1;
    this.FSplitter2.Align = TAlign.alBottom;
    this.FSplitter2.Height = 6;
    this.FSplitter2.OnMoved = new TNotifyEvent(this.Splitter2Moved);
    this.FAccountLedgerEntryViewer.Align = TAlign.alClient;
    this.FAccountGroupViewer.Visible = this.UseAccountGroup;
    if (((int)TComponentHelper.get_ComponentState(this)&16) == 0 && !string.IsNullOrEmpty(this.FKeyToRegistry)) {
      // Restores the saved group height, falling back to the 133 just set when nothing is stored;
      // the journal panel height is restored later, in Init.
      this.FAccountGroupViewer.Height = TMEPSettings.GetInstance().ReadInteger(this.FKeyToRegistry, "AccountGroupViewerHeight", this.FAccountGroupViewer.Height, false);
    }
    this.FSplitter1.Visible = this.UseAccountGroup;
  }


    /// <summary>
    /// Creates every child with this panel as owner but leaves parenting, sizing and event wiring
    /// to Loaded.
    /// </summary>
    public TAccountViewerContainer(Component AOwner):base(AOwner) {
    this.FSingleFrame = false;
    this.Height = 400;
    this.BevelOuter = TBevelCut.bvNone;
    this.FAccountGroupViewer = new TAccountGroupViewer(this);
    this.FSplitter1 = new TSplitter(AOwner: this);
    this.FAccountLedgerEntryViewer = new TAccountLedgerEntryViewer(this);
    this.FJournalEntriesPanel = new TPanel(this);
    this.FJournalEntriesViewer = new TJournalEntriesViewer(this);
    this.FUnknownLedgerEntriesViewer = new TUnknownLedgerEntriesViewer(this);
    this.FSplitter2 = new TSplitter(AOwner: this);
  }


    /// <summary>
    /// KeyToRegistry must already be set for the saved bottom panel height to be applied; the read
    /// uses the panel's current height as its default.
    /// </summary>
    public void Init(){
    this.FAccountLedgerEntryViewer.Init();
    this.FJournalEntriesViewer.Init();
    if (((int)TComponentHelper.get_ComponentState(this)&16) == 0 && !string.IsNullOrEmpty(this.FKeyToRegistry)) {
      this.FJournalEntriesPanel.Height = TMEPSettings.GetInstance().ReadInteger(this.FKeyToRegistry, "JournalEntriesViewerHeight", this.FJournalEntriesPanel.Height, false);
    }
  }


    public void AddAccount(int AccountUniqueId){
    this.FAccountGroupViewer.AddAccount(AccountUniqueId);
  }


    public void AddAccount([In] string AccountId){
    this.FAccountGroupViewer.AddAccount(AccountId);
  }


    public void AddAllAccounts(){
    this.FAccountGroupViewer.AddAllAccounts();
  }


    public void AddAccountIdList([In] string AccountIdList){
    this.FAccountGroupViewer.AddAccountIdList(AccountIdList);
  }


    public void DeleteAccount(int I){
    this.FAccountGroupViewer.DeleteAccount(I);
  }


    public void ClearAccounts(){
    this.FAccountGroupViewer.ClearAccounts();
  }


    public void StopEdit(){
    this.FAccountLedgerEntryViewer.StopEdit();
  }


    [Browsable(false)]
    public IAccountsManager AccountsManager {
    get { return this.FAccountsManager;  }
    [param: In]
    set { SetAccountsManager(value); }
  }


    [Browsable(false)]
    public int AccountUniqueId {
    get { return GetAccountUniqueId();  }
    [param: In]
    set { SetAccountUniqueId(value); }
  }


    [Browsable(false)]
    public int FinancialYearUniqueId {
    get { return GetFinancialYearUniqueId();  }
    [param: In]
    set { SetFinancialYearUniqueId(value); }
  }


    [Browsable(false)]
    public int PeriodUniqueId {
    get { return GetPeriodUniqueId();  }
    [param: In]
    set { SetPeriodUniqueId(value); }
  }


    /// <summary>
    /// IndexerName gives the read-only indexer the name Accounts for languages that call it by
    /// name; it delegates to GetAccount.
    /// </summary>
    [IndexerName("Accounts")]
    [Browsable(false)]
    public IAccount this[int I] {
    get { return GetAccount(I);  }
  }


    [Browsable(false)]
    public int AccountCount {
    get { return GetAccountCount();  }
  }


    [Browsable(false)]
    public DataProviderInterfaceUnit.IDataProvider DataProvider {
    get { return GetDataProvider();  }
    [param: In]
    set { SetDataProvider(value); }
  }


    /// <summary>
    /// These redeclarations expose the inherited panel properties with design-time attributes; each
    /// getter and setter passes straight to the base.
    /// </summary>
    [DefaultValue((short)0)]
    [Browsable(true)]
    new public TAlign Align {
    get { return base.Align;  }
    set { base.Align = value; }
  }


    [DefaultValue((short)0)]
    [Browsable(true)]
    new public bool AlignWithMargins {
    get { return base.AlignWithMargins;  }
    set { base.AlignWithMargins = value; }
  }


    [Browsable(true)]
    new public TMargins Margins {
    get { return base.Margins;  }
    [param: In]
    set { base.Margins = value; }
  }


    [DefaultValue((short)15)]
    [Browsable(true)]
    new public TBevelEdges BevelEdges {
    get { return base.BevelEdges;  }
    [param: In]
    set { base.BevelEdges = value; }
  }


    [Browsable(true)]
    [DefaultValue((short)0)]
    new public TBevelCut BevelInner {
    get { return base.BevelInner;  }
    set { base.BevelInner = value; }
  }


    [Browsable(true)]
    [DefaultValue((short)2)]
    new public TBevelCut BevelOuter {
    get { return base.BevelOuter;  }
    set { base.BevelOuter = value; }
  }


    [Browsable(true)]
    [DefaultValue(1)]
    new public TBevelWidth BevelWidth {
    get { return base.BevelWidth;  }
    set { base.BevelWidth = value; }
  }


    new public bool Ctl3D {
    get { return base.Ctl3D;  }
    set { base.Ctl3D = value; }
  }


    new public bool stored_Ctl3D() {
    return base.stored_Ctl3D();
  }


    [Browsable(true)]
    [DefaultValue((short)0)]
    new public TBorderStyle BorderStyle {
    get { return base.BorderStyle;  }
    set { base.BorderStyle = value; }
  }


    [Browsable(true)]
    new public TSizeConstraints Constraints {
    get { return base.Constraints;  }
    [param: In]
    set { base.Constraints = value; }
  }


    [Browsable(true)]
    public TAccountGroupColumns ShowColumnData {
    get { return GetShowColumnData();  }
    [param: In]
    set { SetShowColumnData(value); }
  }


    [Browsable(true)]
    public bool SingleFrame {
    get { return FSingleFrame;  }
    [param: In]
    set { SetSingleFrame(value); }
  }


    [Browsable(true)]
    public bool UseAccountGroup {
    get { return GetUseAccountGroup();  }
    [param: In]
    set { SetUseAccountGroup(value); }
  }


    [Browsable(true)]
    public string KeyToRegistry {
    get { return GetKeyToRegistry();  }
    [param: In]
    set { SetKeyToRegistry(value); }
  }
}

}
