/*
 * Wraps a journal entry editing frame in a panel so that it can be placed as a single component.
 * The constructor creates the frame inside the panel and fills the panel with it. After that,
 * every journal-entry method and property is passed straight to the frame. The inherited panel
 * properties and events are declared again with new, designer attributes and plain get, set and
 * stored methods that read and write the base panel. The viewer keeps no state of its own apart
 * from its reference to the frame.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;
using System;
using System.ComponentModel;
using AccountsManagerInterfaceUnit;
using JournalEntryFormFrame2ViewerUnit;
using AccountsManagerUITypes;
using Borland.Delphi;
using AccountsManagerUIComponents;
using AccountsManagerUIInterfaceUnit;

//I000024771
//I000025488 Added AutoFillText.
namespace JournalEntryFormMainFrameViewerUnit
{
	[Borland.Delphi.TUnitName("JournalEntryFormMainFrameViewerUnit")]
	public partial class TJournalEntryFormMainFrameViewer : TCustomPanel
	{
		/// <summary>
		/// Created once in the constructor with this panel as owner. Every forwarding member below
		/// reads it and none checks it for null.
		/// </summary>
		internal JournalEntryFormMainFrameUnit.TJournalEntryFormMainFrame FFrame;
		internal TJournalEntryFormFrame2Viewer GetHeader()
		{
			// The header is stored on the frame, not on the viewer, so reading and assigning
			// Header both go through the frame.
			return FFrame.Header;
		}
		internal void SetHeader([In] TJournalEntryFormFrame2Viewer Value)
		{
			FFrame.Header = Value;
		}
		internal IAccountsManager GetAccountsManager()
		{
			return FFrame.AccountsManager;
		}
		//I000035845
		internal bool GetAnythingChanged()
		{
			// Reads and writes of the changed flag both act on the frame's flag, so resetting it
			// here also resets it on the frame.
			return FFrame.AnythingChanged;
		}
		internal void SetAnythingChanged([In] bool Value)
		{
			FFrame.AnythingChanged = Value;
		}
		internal IJournalEntry GetJournalEntry()
		{
			return FFrame.JournalEntry;
		}
		internal bool GetClearEnabled()
		{
			return FFrame.ClearEnabled;
		}
		internal void SetClearEnabled([In] bool Value)
		{
			FFrame.ClearEnabled = Value;
		}
		internal bool GetFormShallBeShown()
		{
			return FFrame.FormShallBeShown;
		}
		internal string GetJournalId()
		{
			// The journal id comes from the header viewer assigned through Header, not from the
			// frame itself, so its value depends on which header has been assigned.
			return Header.JournalId;
		}
		internal bool GetJournalEntryIsEmpty()
		{
			return FFrame.JournalEntryIsEmpty;
		}
		internal bool GetJournalEntryIsEmptied()
		{
			return FFrame.JournalEntryIsEmptied;
		}
		internal int[] GetAccountingObjectTypesUniqueIdFilter()
		{
			return FFrame.AccountingObjectTypesUniqueIdFilter;
		}
		internal void SetAccountingObjectTypesUniqueIdFilter([In] int[] Value)
		{
			// The array reference is passed through as given, so the frame and the caller see the
			// same array.
			FFrame.AccountingObjectTypesUniqueIdFilter = Value;
		}
		internal int GetLedgerCount()
		{
			return FFrame.Ledgercount;
		}
		internal JournalEntryFormMainFrameUnit.TLedgerRowData GetLedgerRowData([In] int Index)
		{
			// The index goes unchanged to the frame's indexer; the valid range and what happens
			// outside it are decided there, and LedgerCount gives the row count.
			return FFrame[Index];
		}
		internal TStringList GetJournalsFilter()
		{
			// Returns the frame's own list object, so changes the caller makes to it affect the
			// frame.
			return FFrame.JournalsFilter;
		}
		//----------------------------------------------------------------------------
		//AOwner is created in BepClientComponent.
		public TJournalEntryFormMainFrameViewer(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// The outer bevel is switched off and a 733 by 224 starting size is set before the
			// frame is added.
			BevelOuter = Borland.Vcl.TBevelCut.bvNone;
			Height = 224;
			Width = 733;
			// The panel owns the frame and is also its parent, so the frame is drawn inside it.
			// alClient makes the frame fill the panel at any size.
			FFrame = new JournalEntryFormMainFrameUnit.TJournalEntryFormMainFrame(this);
			FFrame.Parent = this;
			FFrame.Align = Borland.Vcl.TAlign.alClient;
		}
		public void Init(IJournalEntry JournalEntry, IAccountsManager AccountsManager, IChartOfAccounts COAInfo, int JournalEntryOriginUniqueId, [In] string JournalId, [In] string CompanyName, TFieldToPlaceCursorInWhenNewJournalEntry FieldToPlaceCursorInWhenNewJournalEntry, TShowDialogFunctionOfAddOrEditAccountForm ShowDialogFunctionOfAddOrEditAccountForm, TGetFinancialYearResultFunction FinancialYearResultFunction, [In] string NRJournalEntryText, [In] string NRAccountId1, [In] string NRAccountName1, [In] string NRAccountId2, [In] string NRAccountName2, TObjectList JEFormLedgerEntryList, [In] bool aAutomaticBalance, [In] bool aAutoFillText)
		{
			// All arguments, including the optional add-account dialog and the automatic balance
			// and auto-fill text flags, go to the frame unchanged.
			FFrame.Init(JournalEntry, AccountsManager, COAInfo, JournalEntryOriginUniqueId, JournalId, CompanyName, FieldToPlaceCursorInWhenNewJournalEntry, ShowDialogFunctionOfAddOrEditAccountForm, FinancialYearResultFunction, NRJournalEntryText, NRAccountId1, NRAccountName1, NRAccountId2, NRAccountName2, JEFormLedgerEntryList, aAutomaticBalance, aAutoFillText);
		}
		public bool UpdateJournalEntry()
		{
			// The frame's result is returned as it is; this wrapper does nothing before or after
			// the call.
			return FFrame.UpdateJournalEntry();
		}
		public void BuildModel(bool OnlyRebuildLedgerEntriesPart = false)
		{
			// The optional flag, false by default, is passed on to choose between a full rebuild
			// and rebuilding only the ledger entries part.
			FFrame.BuildModel(OnlyRebuildLedgerEntriesPart);
		}
		public void HandleObjectColumns()
		{
			// Always passes null to the frame's column handler, so callers cannot supply its
			// argument.
			FFrame.HandleObjectColumns(null);
		}
		public void Clear()
		{
			// Always calls the frame's Clear with true; the viewer has no Clear variant that
			// passes false.
			FFrame.Clear(true);
		}
		public void FillModel(IJournalEntry JournalEntry, bool OnlyFillLedgerEntriesPart = false)
		{
			// As with BuildModel, the optional flag limits filling to the ledger entries part when
			// true.
			FFrame.FillModel(JournalEntry, OnlyFillLedgerEntriesPart);
		}
		public void PlaceCursorWhenFormIsShown()
		{
			FFrame.PlaceCursorWhenFormIsShown();
		}
		public void CancelCurrentJournalEntry()
		{
			FFrame.CancelCurrentJournalEntry();
		}
		public void CancelWholeJournal()
		{
			FFrame.CancelWholeJournal();
		}
		/// <summary>
		/// The four Enabled queries tell whether the matching Show call below can be used, for
		/// example to enable navigation buttons; both kinds are answered by the frame.
		/// </summary>
		public bool ShowFirstJournalEntryEnabled()
		{
			return FFrame.ShowFirstJournalEntryEnabled();
		}
		public bool ShowPreviousJournalEntryEnabled()
		{
			return FFrame.ShowPreviousJournalEntryEnabled();
		}
		public bool ShowNextJournalEntryEnabled()
		{
			return FFrame.ShowNextJournalEntryEnabled();
		}
		public bool ShowLastJournalEntryEnabled()
		{
			return FFrame.ShowLastJournalEntryEnabled();
		}
		/// <summary>
		/// Each navigation call returns the frame's bool result unchanged.
		/// </summary>
		public bool ShowFirstJournalEntry()
		{
			return FFrame.ShowFirstJournalEntry();
		}
		public bool ShowPreviousJournalEntry()
		{
			return FFrame.ShowPreviousJournalEntry();
		}
		public bool ShowNextJournalEntry()
		{
			return FFrame.ShowNextJournalEntry();
		}
		public bool ShowLastJournalEntry()
		{
			return FFrame.ShowLastJournalEntry();
		}
		public void StopEditing()
		{
			FFrame.StopEditing();
		}
		/// <summary>
		/// Only forwards; any checks on whether net result entries can be added are made by the
		/// frame.
		/// </summary>
		public void AddNetResultLedgerEntries()
		{
			FFrame.AddNetResultLedgerEntries();
		}
		/// <summary>
		/// Browsable(false) keeps these runtime-only properties out of the designer's property
		/// list; each of them reads or writes the frame through the Get and Set methods above.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public IAccountsManager AccountsManager {
			get {
				return GetAccountsManager();
			}
		}
		//I000035845
		[System.ComponentModel.Browsable(false)]
		public bool AnythingChanged {
			get {
				return GetAnythingChanged();
			}
			[param: In]
			set {
				SetAnythingChanged(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public IJournalEntry JournalEntry {
			get {
				return GetJournalEntry();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool ClearEnabled {
			get {
				return GetClearEnabled();
			}
			[param: In]
			set {
				SetClearEnabled(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool FormShallBeShown {
			get {
				return GetFormShallBeShown();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public string JournalId {
			get {
				return GetJournalId();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool JournalEntryIsEmpty {
			get {
				return GetJournalEntryIsEmpty();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool JournalEntryIsEmptied {
			get {
				return GetJournalEntryIsEmptied();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int[] AccountingObjectTypesUniqueIdFilter {
			get {
				return GetAccountingObjectTypesUniqueIdFilter();
			}
			[param: In]
			set {
				SetAccountingObjectTypesUniqueIdFilter(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TStringList JournalsFilter {
			get {
				return GetJournalsFilter();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int LedgerCount {
			get {
				return GetLedgerCount();
			}
		}
		/// <summary>
		/// IndexerName gives the indexer the name LedgerRowData, instead of the default Item, in
		/// languages that call it by name. Reading it returns a copy of the row struct.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("LedgerRowData")]
		[System.ComponentModel.Browsable(false)]
		public JournalEntryFormMainFrameUnit.TLedgerRowData this[[In] int Index] {
			get {
				return GetLedgerRowData(Index);
			}
		}
		/// <summary>
		/// These new declarations expose inherited panel properties again with Browsable(true) and
		/// the given DefaultValue, so the designer shows them and compares them with these
		/// defaults. Reads and writes still go to the base panel.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TAlign Align {
			get {
				return base.Align;
			}
			set {
				base.Align = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new bool AlignWithMargins {
			get {
				return base.AlignWithMargins;
			}
			set {
				base.AlignWithMargins = value;
			}
		}
		/// <summary>
		/// SpecialName marks these as the accessor pair of the Anchors property. The stored method
		/// asks the base class whether the value needs to be written when the component is saved.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public new Borland.Vcl.TAnchors get_Anchors()
		{
			return base.Anchors;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Anchors(Borland.Vcl.TAnchors Value)
		{
			base.Anchors = Value;
		}
		public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}
		/// <summary>
		/// Color, Ctl3D, Enabled, Font, ShowHint and Visible follow the same pattern of get, set
		/// and stored methods, each one calling the base panel.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public new Borland.Vcl.TColor get_Color()
		{
			return base.Color;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Color(Borland.Vcl.TColor Value)
		{
			base.Color = Value;
		}
		public new bool stored_Color()
		{
			return base.stored_Color();
		}
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TMargins Margins {
			get {
				return base.Margins;
			}
			[param: In]
			set {
				base.Margins = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)15)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TBevelEdges BevelEdges {
			get {
				return base.BevelEdges;
			}
			[param: In]
			set {
				base.BevelEdges = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TBevelCut BevelInner {
			get {
				return base.BevelInner;
			}
			set {
				base.BevelInner = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TBevelKind BevelKind {
			get {
				return base.BevelKind;
			}
			[param: In]
			set {
				base.BevelKind = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)2)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TBevelCut BevelOuter {
			get {
				return base.BevelOuter;
			}
			set {
				base.BevelOuter = value;
			}
		}
		[System.ComponentModel.DefaultValue(1)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TBevelWidth BevelWidth {
			get {
				return base.BevelWidth;
			}
			set {
				base.BevelWidth = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TBorderStyle BorderStyle {
			get {
				return base.BorderStyle;
			}
			set {
				base.BorderStyle = value;
			}
		}
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TBorderWidth BorderWidth {
			get {
				return base.BorderWidth;
			}
			set {
				base.BorderWidth = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TSizeConstraints Constraints {
			get {
				return base.Constraints;
			}
			[param: In]
			set {
				base.Constraints = value;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new bool get_Ctl3D()
		{
			return base.Ctl3D;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Ctl3D(bool Value)
		{
			base.Ctl3D = Value;
		}
		public new bool stored_Ctl3D()
		{
			return base.stored_Ctl3D();
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new bool get_Enabled()
		{
			return base.Enabled;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}
		public new bool stored_Enabled()
		{
			return base.stored_Enabled();
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new Borland.Vcl.TFont get_Font()
		{
			return base.Font;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Font(Borland.Vcl.TFont Value)
		{
			base.Font = Value;
		}
		public new bool stored_Font()
		{
			return base.stored_Font();
		}
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new bool ParentColor {
			get {
				return base.ParentColor;
			}
			set {
				base.ParentColor = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new bool ParentCtl3D {
			get {
				return base.ParentCtl3D;
			}
			set {
				base.ParentCtl3D = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new bool ParentFont {
			get {
				return base.ParentFont;
			}
			set {
				base.ParentFont = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new bool ParentShowHint {
			get {
				return base.ParentShowHint;
			}
			set {
				base.ParentShowHint = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TPopupMenu PopupMenu {
			get {
				return base.PopupMenu;
			}
			set {
				base.PopupMenu = value;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new bool get_ShowHint()
		{
			return base.ShowHint;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_ShowHint(bool Value)
		{
			base.ShowHint = Value;
		}
		public new bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TTabOrder TabOrder {
			get {
				return base.TabOrder;
			}
			set {
				base.TabOrder = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new bool TabStop {
			get {
				return base.TabStop;
			}
			set {
				base.TabStop = value;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new bool get_Visible()
		{
			return base.Visible;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Visible(bool Value)
		{
			base.Visible = Value;
		}
		public new bool stored_Visible()
		{
			return base.stored_Visible();
		}
		/// <summary>
		/// MethodImplOptions.Synchronized makes each event accessor hold a lock on this instance
		/// while it runs, so gets and sets of OnEnter, OnExit and OnResize on the same viewer run
		/// one at a time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_OnEnter()
		{
			TNotifyEvent result = base.OnEnter;
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnEnter(Borland.Vcl.TNotifyEvent Value)
		{
			base.OnEnter = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_OnExit()
		{
			TNotifyEvent result = base.OnExit;
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnExit(Borland.Vcl.TNotifyEvent Value)
		{
			base.OnExit = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_OnResize()
		{
			TNotifyEvent result = base.OnResize;
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnResize(Borland.Vcl.TNotifyEvent Value)
		{
			base.OnResize = Value;
		}
		/// <summary>
		/// Unlike the other frame-backed properties, Header is browsable, so a header viewer can be
		/// assigned in the designer; the value is stored on the frame.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TJournalEntryFormFrame2Viewer Header {
			get {
				return GetHeader();
			}
			[param: In]
			set {
				SetHeader(value);
			}
		}
		//----------------------------------------------------------------------------
	}
}
