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
	/// <summary>
	/// Panel that hosts the journal entry frame and forwards calls and properties to it, so callers
	/// work with a plain panel component.
	/// </summary>
	[Borland.Delphi.TUnitName("JournalEntryFormMainFrameViewerUnit")]
	public partial class TJournalEntryFormMainFrameViewer : TCustomPanel
	{
		/// <summary>
		/// Created in the constructor and parented to this panel; every forwarding member assumes
		/// it is set.
		/// </summary>
		internal JournalEntryFormMainFrameUnit.TJournalEntryFormMainFrame FFrame;
		internal TJournalEntryFormFrame2Viewer GetHeader()
		{
			TJournalEntryFormFrame2Viewer result = FFrame.Header;
			return result;
		}
		internal void SetHeader([In] TJournalEntryFormFrame2Viewer Value)
		{
			FFrame.Header = Value;
		}
		internal IAccountsManager GetAccountsManager()
		{
			IAccountsManager result = FFrame.AccountsManager;
			return result;
		}
		//I000035845
		internal bool GetAnythingChanged()
		{
			bool result = FFrame.AnythingChanged;
			return result;
		}
		internal void SetAnythingChanged([In] bool Value)
		{
			FFrame.AnythingChanged = Value;
		}
		internal IJournalEntry GetJournalEntry()
		{
			IJournalEntry result = FFrame.JournalEntry;
			return result;
		}
		internal bool GetClearEnabled()
		{
			bool result = FFrame.ClearEnabled;
			return result;
		}
		internal void SetClearEnabled([In] bool Value)
		{
			FFrame.ClearEnabled = Value;
		}
		internal bool GetFormShallBeShown()
		{
			bool result = FFrame.FormShallBeShown;
			return result;
		}
		/// <summary>
		/// Comes from the Header, not from the frame, so it depends on a Header having been
		/// assigned.
		/// </summary>
		internal string GetJournalId()
		{
			string result = Header.JournalId;
			return result;
		}
		internal bool GetJournalEntryIsEmpty()
		{
			bool result = FFrame.JournalEntryIsEmpty;
			return result;
		}
		internal bool GetJournalEntryIsEmptied()
		{
			bool result = FFrame.JournalEntryIsEmptied;
			return result;
		}
		internal int[] GetAccountingObjectTypesUniqueIdFilter()
		{
			int[] result = FFrame.AccountingObjectTypesUniqueIdFilter;
			return result;
		}
		internal void SetAccountingObjectTypesUniqueIdFilter([In] int[] Value)
		{
			FFrame.AccountingObjectTypesUniqueIdFilter = Value;
		}
		internal int GetLedgerCount()
		{
			int result = FFrame.Ledgercount;
			return result;
		}
		internal JournalEntryFormMainFrameUnit.TLedgerRowData GetLedgerRowData([In] int Index)
		{
			// Index is passed straight to the frame; range rules are the frame's, up to
			// LedgerCount.
			JournalEntryFormMainFrameUnit.TLedgerRowData result = FFrame[Index];
			return result;
		}
		internal TStringList GetJournalsFilter()
		{
			TStringList result = FFrame.JournalsFilter;
			return result;
		}
		//----------------------------------------------------------------------------
		//AOwner is created in BepClientComponent.
		public TJournalEntryFormMainFrameViewer(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Design size and no bevel; the frame fills the whole client area because of alClient
			// below.
			BevelOuter = Borland.Vcl.TBevelCut.bvNone;
			Height = 224;
			Width = 733;
			// The panel owns the frame, so it goes away with the panel.
			FFrame = new JournalEntryFormMainFrameUnit.TJournalEntryFormMainFrame(this);
			// Parent must be set before the frame can be shown inside the panel or aligned.
			FFrame.Parent = this;
			FFrame.Align = Borland.Vcl.TAlign.alClient;
		}
		/// <summary>
		/// All setup is delegated to the frame in the same order of arguments; call it before any
		/// editing or navigation member.
		/// </summary>
		public void Init(IJournalEntry JournalEntry, IAccountsManager AccountsManager, IChartOfAccounts COAInfo, int JournalEntryOriginUniqueId, [In] string JournalId, [In] string CompanyName, TFieldToPlaceCursorInWhenNewJournalEntry FieldToPlaceCursorInWhenNewJournalEntry, TShowDialogFunctionOfAddOrEditAccountForm ShowDialogFunctionOfAddOrEditAccountForm, TGetFinancialYearResultFunction FinancialYearResultFunction, [In] string NRJournalEntryText, [In] string NRAccountId1, [In] string NRAccountName1, [In] string NRAccountId2, [In] string NRAccountName2, TObjectList JEFormLedgerEntryList, [In] bool aAutomaticBalance, [In] bool aAutoFillText)
		{
			FFrame.Init(JournalEntry, AccountsManager, COAInfo, JournalEntryOriginUniqueId, JournalId, CompanyName, FieldToPlaceCursorInWhenNewJournalEntry, ShowDialogFunctionOfAddOrEditAccountForm, FinancialYearResultFunction, NRJournalEntryText, NRAccountId1, NRAccountName1, NRAccountId2, NRAccountName2, JEFormLedgerEntryList, aAutomaticBalance, aAutoFillText);
		}
		public bool UpdateJournalEntry()
		{
			bool result = FFrame.UpdateJournalEntry();
			return result;
		}
		public void BuildModel(bool OnlyRebuildLedgerEntriesPart = false)
		{
			FFrame.BuildModel(OnlyRebuildLedgerEntriesPart);
		}
		/// <summary>
		/// Forwards with a null argument, so the frame applies its own default for which object
		/// columns to handle.
		/// </summary>
		public void HandleObjectColumns()
		{
			FFrame.HandleObjectColumns(null);
		}
		/// <summary>
		/// Always passes true to the frame's Clear.
		/// </summary>
		public void Clear()
		{
			FFrame.Clear(true);
		}
		public void FillModel(IJournalEntry JournalEntry, bool OnlyFillLedgerEntriesPart = false)
		{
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
		/// The four Enabled checks report whether the matching Show call below can move; the Show
		/// calls return the frame's result of moving.
		/// </summary>
		public bool ShowFirstJournalEntryEnabled()
		{
			bool result = FFrame.ShowFirstJournalEntryEnabled();
			return result;
		}
		public bool ShowPreviousJournalEntryEnabled()
		{
			bool result = FFrame.ShowPreviousJournalEntryEnabled();
			return result;
		}
		public bool ShowNextJournalEntryEnabled()
		{
			bool result = FFrame.ShowNextJournalEntryEnabled();
			return result;
		}
		public bool ShowLastJournalEntryEnabled()
		{
			bool result = FFrame.ShowLastJournalEntryEnabled();
			return result;
		}
		public bool ShowFirstJournalEntry()
		{
			bool result = FFrame.ShowFirstJournalEntry();
			return result;
		}
		public bool ShowPreviousJournalEntry()
		{
			bool result = FFrame.ShowPreviousJournalEntry();
			return result;
		}
		public bool ShowNextJournalEntry()
		{
			bool result = FFrame.ShowNextJournalEntry();
			return result;
		}
		public bool ShowLastJournalEntry()
		{
			bool result = FFrame.ShowLastJournalEntry();
			return result;
		}
		public void StopEditing()
		{
			FFrame.StopEditing();
		}
		public void AddNetResultLedgerEntries()
		{
			FFrame.AddNetResultLedgerEntries();
		}
		[System.ComponentModel.Browsable(false)]
		public IAccountsManager AccountsManager {
			get {
				IAccountsManager result = GetAccountsManager();
				return result;
			}
		}
		//I000035845
		[System.ComponentModel.Browsable(false)]
		public bool AnythingChanged {
			get {
				bool result = GetAnythingChanged();
				return result;
			}
			[param: In]
			set {
				SetAnythingChanged(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public IJournalEntry JournalEntry {
			get {
				IJournalEntry result = GetJournalEntry();
				return result;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool ClearEnabled {
			get {
				bool result = GetClearEnabled();
				return result;
			}
			[param: In]
			set {
				SetClearEnabled(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool FormShallBeShown {
			get {
				bool result = GetFormShallBeShown();
				return result;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public string JournalId {
			get {
				string result = GetJournalId();
				return result;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool JournalEntryIsEmpty {
			get {
				bool result = GetJournalEntryIsEmpty();
				return result;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool JournalEntryIsEmptied {
			get {
				bool result = GetJournalEntryIsEmptied();
				return result;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int[] AccountingObjectTypesUniqueIdFilter {
			get {
				int[] result = GetAccountingObjectTypesUniqueIdFilter();
				return result;
			}
			[param: In]
			set {
				SetAccountingObjectTypesUniqueIdFilter(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TStringList JournalsFilter {
			get {
				TStringList result = GetJournalsFilter();
				return result;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int LedgerCount {
			get {
				int result = GetLedgerCount();
				return result;
			}
		}
		/// <summary>
		/// Exposed under the name LedgerRowData so callers see the indexer by that name rather than
		/// the default Item.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("LedgerRowData")]
		[System.ComponentModel.Browsable(false)]
		public JournalEntryFormMainFrameUnit.TLedgerRowData this[[In] int Index] {
			get {
				JournalEntryFormMainFrameUnit.TLedgerRowData result = GetLedgerRowData(Index);
				return result;
			}
		}
		/// <summary>
		/// The members from here on republish inherited panel properties and events unchanged. That
		/// makes them visible and storable in the designer; each one only reads or writes the base
		/// value.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TAlign Align {
			get {
				Borland.Vcl.TAlign result = base.Align;
				return result;
			}
			set {
				base.Align = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new bool AlignWithMargins {
			get {
				bool result = base.AlignWithMargins;
				return result;
			}
			set {
				base.AlignWithMargins = value;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new Borland.Vcl.TAnchors get_Anchors()
		{
			Borland.Vcl.TAnchors result = base.Anchors;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Anchors(Borland.Vcl.TAnchors Value)
		{
			base.Anchors = Value;
		}
		public new bool stored_Anchors()
		{
			bool result = base.stored_Anchors();
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new Borland.Vcl.TColor get_Color()
		{
			Borland.Vcl.TColor result = base.Color;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Color(Borland.Vcl.TColor Value)
		{
			base.Color = Value;
		}
		public new bool stored_Color()
		{
			bool result = base.stored_Color();
			return result;
		}
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TMargins Margins {
			get {
				Borland.Vcl.TMargins result = base.Margins;
				return result;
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
				Borland.Vcl.TBevelEdges result = base.BevelEdges;
				return result;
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
				Borland.Vcl.TBevelCut result = base.BevelInner;
				return result;
			}
			set {
				base.BevelInner = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TBevelKind BevelKind {
			get {
				Borland.Vcl.TBevelKind result = base.BevelKind;
				return result;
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
				Borland.Vcl.TBevelCut result = base.BevelOuter;
				return result;
			}
			set {
				base.BevelOuter = value;
			}
		}
		[System.ComponentModel.DefaultValue((int)1)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TBevelWidth BevelWidth {
			get {
				Borland.Vcl.TBevelWidth result = base.BevelWidth;
				return result;
			}
			set {
				base.BevelWidth = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TBorderStyle BorderStyle {
			get {
				Borland.Vcl.TBorderStyle result = base.BorderStyle;
				return result;
			}
			set {
				base.BorderStyle = value;
			}
		}
		[System.ComponentModel.DefaultValue((int)0)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TBorderWidth BorderWidth {
			get {
				Borland.Vcl.TBorderWidth result = base.BorderWidth;
				return result;
			}
			set {
				base.BorderWidth = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TSizeConstraints Constraints {
			get {
				Borland.Vcl.TSizeConstraints result = base.Constraints;
				return result;
			}
			[param: In]
			set {
				base.Constraints = value;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new bool get_Ctl3D()
		{
			bool result = base.Ctl3D;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Ctl3D(bool Value)
		{
			base.Ctl3D = Value;
		}
		public new bool stored_Ctl3D()
		{
			bool result = base.stored_Ctl3D();
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new bool get_Enabled()
		{
			bool result = base.Enabled;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}
		public new bool stored_Enabled()
		{
			bool result = base.stored_Enabled();
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new Borland.Vcl.TFont get_Font()
		{
			Borland.Vcl.TFont result = base.Font;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Font(Borland.Vcl.TFont Value)
		{
			base.Font = Value;
		}
		public new bool stored_Font()
		{
			bool result = base.stored_Font();
			return result;
		}
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new bool ParentColor {
			get {
				bool result = base.ParentColor;
				return result;
			}
			set {
				base.ParentColor = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new bool ParentCtl3D {
			get {
				bool result = base.ParentCtl3D;
				return result;
			}
			set {
				base.ParentCtl3D = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new bool ParentFont {
			get {
				bool result = base.ParentFont;
				return result;
			}
			set {
				base.ParentFont = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new bool ParentShowHint {
			get {
				bool result = base.ParentShowHint;
				return result;
			}
			set {
				base.ParentShowHint = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TPopupMenu PopupMenu {
			get {
				Borland.Vcl.TPopupMenu result = base.PopupMenu;
				return result;
			}
			set {
				base.PopupMenu = value;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new bool get_ShowHint()
		{
			bool result = base.ShowHint;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_ShowHint(bool Value)
		{
			base.ShowHint = Value;
		}
		public new bool stored_ShowHint()
		{
			bool result = base.stored_ShowHint();
			return result;
		}
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TTabOrder TabOrder {
			get {
				Borland.Vcl.TTabOrder result = base.TabOrder;
				return result;
			}
			set {
				base.TabOrder = value;
			}
		}
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new bool TabStop {
			get {
				bool result = base.TabStop;
				return result;
			}
			set {
				base.TabStop = value;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new bool get_Visible()
		{
			bool result = base.Visible;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Visible(bool Value)
		{
			base.Visible = Value;
		}
		public new bool stored_Visible()
		{
			bool result = base.stored_Visible();
			return result;
		}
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
		/// Setting Header passes it into the frame; JournalId reads through it.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TJournalEntryFormFrame2Viewer Header {
			get {
				TJournalEntryFormFrame2Viewer result = GetHeader();
				return result;
			}
			[param: In]
			set {
				SetHeader(value);
			}
		}
		//----------------------------------------------------------------------------
	}
}
