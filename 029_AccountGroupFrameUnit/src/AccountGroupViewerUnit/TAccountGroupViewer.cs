/*
 * Wraps an account-group frame inside a panel so it can be placed and configured as one component.
 * The constructor builds the frame and docks it to fill the panel. After that, every property,
 * event and method passes straight through to the frame, and the viewer keeps no state of its own
 * beyond the frame reference. Public properties go through internal Get/Set helpers, and each
 * helper reads or writes the frame member of the same name. The three change events store a single
 * handler on the frame instead of a multicast list, so adding a handler replaces the previous one.
 */
namespace AccountGroupViewerUnit {
	using Borland.Vcl;
	using AccountGroupFrameUnit;
	using AccountsManagerInterfaceUnit;
	using Borland.Delphi;
	using DataProviderInterfaceUnit;
	
	[Borland.Delphi.TUnitNameAttribute("AccountGroupViewerUnit")]
	public partial class TAccountGroupViewer : Borland.Vcl.TCustomPanel {
		/// <summary>
		/// The wrapped frame is created in the constructor and never reassigned in this class.
		/// Every helper below dereferences it, so none of them can be used before construction has
		/// finished.
		/// </summary>
		internal TAccountGroupFrame FFrame;
		internal IAccount GetAccount(int I) {
			return FFrame[I];
		}
		
		internal int GetAccountCount() {
			return FFrame.AccountCount;
		}
		
		internal IAccountsManager GetAccountsManager() {
			return FFrame.AccountsManager;
		}
		
		/// <summary>
		/// These helpers read or write the single handler stored on the frame through its get_/set_
		/// accessor methods. The public events further down build their add and remove behaviour on
		/// top of them.
		/// </summary>
		internal TAccountGroupChange GetActiveAccountChange() {
			return FFrame.get_OnActiveAccountChange();
		}
		
		internal TAccountGroupChange GetFinancialYearChange() {
			return FFrame.get_OnFinancialYearChange();
		}
		
		internal void SetAccountsManager([System.Runtime.InteropServices.In()] IAccountsManager Value) {
			FFrame.AccountsManager = Value;
		}
		
		internal void SetActiveAccountChange([System.Runtime.InteropServices.In()] TAccountGroupChange Value) {
			FFrame.set_OnActiveAccountChange(Value);
		}
		
		internal void SetFinancialYearChange([System.Runtime.InteropServices.In()] TAccountGroupChange Value) {
			FFrame.set_OnFinancialYearChange(Value);
		}
		
		internal int GetFinancialYearUniqueId() {
			return FFrame.FinancialYearUniqueId;
		}
		
		internal void SetFinancialYearUniqueId([System.Runtime.InteropServices.In()] int Value) {
			FFrame.FinancialYearUniqueId = Value;
		}
		
		internal TAccountGroupChange GetPeriodChange() {
			return FFrame.get_OnPeriodChange();
		}
		
		internal void SetPeriodChange([System.Runtime.InteropServices.In()] TAccountGroupChange Value) {
			FFrame.set_OnPeriodChange(Value);
		}
		
		/// <summary>
		/// ShowColumnData is a TAccountGroupColumns value handed across as a whole. The viewer
		/// neither inspects nor changes it.
		/// </summary>
		internal TAccountGroupColumns GetShowColumnData() {
			return FFrame.ShowColumnData;
		}
		
		internal void SetShowColumnData([System.Runtime.InteropServices.In()] TAccountGroupColumns Value) {
			FFrame.ShowColumnData = Value;
		}
		
		internal IAccount GetActiveAccount() {
			return FFrame.ActiveAccount;
		}
		
		internal IPeriod GetActivePeriod() {
			return FFrame.ActivePeriod;
		}
		
		/// <summary>
		/// Writes the frame's active account. The public ActiveAccount setter routes through this
		/// helper.
		/// </summary>
		internal void SetAcctiveAccount([System.Runtime.InteropServices.In()] IAccount Value) {
			FFrame.ActiveAccount = Value;
		}
		
		internal bool GetShowModeButtonVisible() {
			return FFrame.ShowModeButtonVisible;
		}
		
		internal void SetShowModeButtonVisible([System.Runtime.InteropServices.In()] bool Value) {
			FFrame.ShowModeButtonVisible = Value;
		}
		
		internal bool GetInUse() {
			return FFrame.InUse;
		}
		
		internal void SetInUse([System.Runtime.InteropServices.In()] bool Value) {
			FFrame.InUse = Value;
		}
		
		internal IDataProvider GetDataProvider() {
			return FFrame.DataProvider;
		}
		
		internal void SetDataProvider([System.Runtime.InteropServices.In()] IDataProvider Value) {
			FFrame.DataProvider = Value;
		}
		
		/// <summary>
		/// The colour, decimal and show/hide helpers from here on are plain pass-throughs. The
		/// viewer neither validates nor caches these values, so any range checks or repainting
		/// happen in the frame.
		/// </summary>
		internal TColor GetColorOnAccountColumns() {
			return FFrame.ColorOnAccountColumns;
		}
		
		internal TColor GetColorOnClosingBalanceColumn() {
			return FFrame.ColorOnClosingBalanceColumn;
		}
		
		internal TColor GetColorOnNegativePeriodValues() {
			return FFrame.ColorOnNegativePeriodValues;
		}
		
		internal TColor GetColorOnOpeningBalanceColumn() {
			return FFrame.ColorOnOpeningBalanceColumn;
		}
		
		internal TColor GetColorOnPositivePeriodValues() {
			return FFrame.ColorOnPositivePeriodValues;
		}
		
		internal int GetDecimals() {
			return FFrame.Decimals;
		}
		
		internal bool GetShowClosingBalance() {
			return FFrame.ShowClosingBalance;
		}
		
		internal bool GetShowInThousands() {
			return FFrame.ShowInThousands;
		}
		
		internal bool GetShowOpeningBalance() {
			return FFrame.ShowOpeningBalance;
		}
		
		internal bool GetShowViewModeButton() {
			return FFrame.ShowViewModeButton;
		}
		
		internal void SetColorOnAccountColumns([System.Runtime.InteropServices.In()] TColor Value) {
			FFrame.ColorOnAccountColumns = Value;
		}
		
		internal void SetColorOnClosingBalanceColumn([System.Runtime.InteropServices.In()] TColor Value) {
			FFrame.ColorOnClosingBalanceColumn = Value;
		}
		
		internal void SetColorOnNegativePeriodValues([System.Runtime.InteropServices.In()] TColor Value) {
			FFrame.ColorOnNegativePeriodValues = Value;
		}
		
		internal void SetColorOnOpeningBalanceColumn([System.Runtime.InteropServices.In()] TColor Value) {
			FFrame.ColorOnOpeningBalanceColumn = Value;
		}
		
		internal void SetColorOnPositivePeriodValues([System.Runtime.InteropServices.In()] TColor Value) {
			FFrame.ColorOnPositivePeriodValues = Value;
		}
		
		internal void SetDecimals([System.Runtime.InteropServices.In()] int Value) {
			FFrame.Decimals = Value;
		}
		
		internal void SetShowClosingBalance([System.Runtime.InteropServices.In()] bool Value) {
			FFrame.ShowClosingBalance = Value;
		}
		
		internal void SetShowInThousands([System.Runtime.InteropServices.In()] bool Value) {
			FFrame.ShowInThousands = Value;
		}
		
		internal void SetShowOpeningBalance([System.Runtime.InteropServices.In()] bool Value) {
			FFrame.ShowOpeningBalance = Value;
		}
		
		internal void SetShowViewModeButton([System.Runtime.InteropServices.In()] bool Value) {
			FFrame.ShowViewModeButton = Value;
		}
		
		internal bool GetShowToolbar() {
			return FFrame.ShowToolbar;
		}
		
		internal void SetShowToolbar([System.Runtime.InteropServices.In()] bool Value) {
			FFrame.ShowToolbar = Value;
		}
		
		internal TColor GetCaptionColor() {
			return FFrame.CaptionColor;
		}
		
		internal TColor GetClosingBalanceCaptionColor() {
			return FFrame.ClosingBalanceCaptionColor;
		}
		
		internal TColor GetOpeningBalanceCaptionColor() {
			return FFrame.OpeningBalanceCaptionColor;
		}
		
		internal TColor GetSelectedRowAcitvePeriodsColor() {
			return FFrame.SelectedRowAcitvePeriodsColor;
		}
		
		internal TColor GetSelectedRowColor() {
			return FFrame.SelectedRowColor;
		}
		
		internal void SetCaptionColor([System.Runtime.InteropServices.In()] TColor Value) {
			FFrame.CaptionColor = Value;
		}
		
		internal void SetClosingBalanceCaptionColor([System.Runtime.InteropServices.In()] TColor Value) {
			FFrame.ClosingBalanceCaptionColor = Value;
		}
		
		internal void SetOpeningBalanceCaptionColor([System.Runtime.InteropServices.In()] TColor Value) {
			FFrame.OpeningBalanceCaptionColor = Value;
		}
		
		internal void SetSelectedRowAcitvePeriodsColor([System.Runtime.InteropServices.In()] TColor Value) {
			FFrame.SelectedRowAcitvePeriodsColor = Value;
		}
		
		internal void SetSelectedRowColor([System.Runtime.InteropServices.In()] TColor Value) {
			FFrame.SelectedRowColor = Value;
		}
		
		internal TColor GetSelectedRowClosingBalanceColor() {
			return FFrame.SelectedRowClosingBalanceColor;
		}
		
		internal TColor GetSelectedRowOpeningBalanceColor() {
			return FFrame.SelectedRowOpeningBalanceColor;
		}
		
		internal void SetSelectedRowClosingBalanceColor([System.Runtime.InteropServices.In()] TColor Value) {
			FFrame.SelectedRowClosingBalanceColor = Value;
		}
		
		internal void SetSelectedRowOpeningBalanceColor([System.Runtime.InteropServices.In()] TColor Value) {
			FFrame.SelectedRowOpeningBalanceColor = Value;
		}
		
		/// <summary>
		/// The frame is created with this panel as its owner, so VCL component ownership releases
		/// it together with the viewer.
		/// </summary>
		public TAccountGroupViewer(System.ComponentModel.Component AOwner): base(AOwner) {
			FFrame = new TAccountGroupFrame(this);
			// Setting Parent makes the frame display inside the panel; owned without a parent, it
			// would not be shown. Align alClient then stretches it over the panel's whole client
			// area and keeps it resized whenever the panel changes size.
			FFrame.Parent = this;
			FFrame.Align = Borland.Vcl.TAlign.alClient;
		}
		
		/// <summary>
		/// Adds an account by its integer unique id. The overload below takes a string account id
		/// instead, and both pass the value to the frame unchanged.
		/// </summary>
		public void AddAccount(int AccountUniqueId) {
			FFrame.AddAccount(AccountUniqueId);
		}
		
		public void AddAccount([System.Runtime.InteropServices.In()] string AccountId) {
			FFrame.AddAccount(AccountId);
		}
		
		/// <summary>
		/// Both flags go unchanged to the frame's bulk add, which decides which accounts qualify.
		/// </summary>
		public void AddAccounts(bool IncludeInternalAccounts, bool OnlyAccountsWithLedgers) {
			FFrame.AddAccounts(IncludeInternalAccounts, OnlyAccountsWithLedgers);
		}
		
		public void AddAllAccounts() {
			FFrame.AddAllAccounts();
		}
		
		/// <summary>
		/// The whole list arrives as one string and is passed on as is; any parsing of it is left
		/// to the frame.
		/// </summary>
		public void AddAccountIdList([System.Runtime.InteropServices.In()] string AccountIdList) {
			FFrame.AddAccountIdList(AccountIdList);
		}
		
		public void DeleteAccount(int I) {
			FFrame.DeleteAccount(I);
		}
		
		public void ClearAccounts() {
			FFrame.ClearAccounts();
		}
		
		public void SetDefaultColumnWidth() {
			FFrame.SetDefaultColumnWidth();
		}
		
		/// <summary>
		/// Report output is produced entirely by the frame. ReportBehaviour here, and FileName and
		/// ViewFile in the PDF overload below, are forwarded exactly as given.
		/// </summary>
		public void GenerateReport(string ReportName, CyveviaSystemTypes.TReportBehaviour ReportBehaviour) {
			FFrame.GenerateReport(ReportName, ReportBehaviour);
		}
		
		public void GeneratePdfReport(string ReportName, string FileName, bool ViewFile) {
			FFrame.GeneratePdfReport(ReportName, FileName, ViewFile);
		}
		
		/// <summary>
		/// Browsable(false) hides the run-time objects (accounts manager, financial year id,
		/// accounts, active account and period, data provider) from the designer's property
		/// browser. They can still be read and set in code.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public IAccountsManager AccountsManager {
			get {
				return GetAccountsManager();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetAccountsManager(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int FinancialYearUniqueId {
			get {
				return GetFinancialYearUniqueId();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetFinancialYearUniqueId(value);
			}
		}
		
		/// <summary>
		/// IndexerName exposes this read-only indexer under the property name Accounts to other
		/// .NET languages.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Accounts")]
		[System.ComponentModel.Browsable(false)]
		public IAccount this[int I] {
			get {
				return GetAccount(I);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int AccountCount {
			get {
				return GetAccountCount();
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public IAccount ActiveAccount {
			get {
				return GetActiveAccount();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetAcctiveAccount(value);
			}
		}
		
		/// <summary>
		/// There is no setter, so the viewer offers no way to set the active period. Changes can
		/// only be followed through OnPeriodChange.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public IPeriod ActivePeriod {
			get {
				return GetActivePeriod();
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public IDataProvider DataProvider {
			get {
				return GetDataProvider();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetDataProvider(value);
			}
		}
		
		/// <summary>
		/// From here on, Browsable(true) properties appear in the designer's property browser, so
		/// they can be set at design time as well as in code.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TAccountGroupColumns ShowColumnData {
			get {
				return GetShowColumnData();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetShowColumnData(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool ShowModeButtonVisible {
			get {
				return GetShowModeButtonVisible();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetShowModeButtonVisible(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool InUse {
			get {
				return GetInUse();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetInUse(value);
			}
		}
		
		/// <summary>
		/// Synchronized makes each of these accessors lock on the viewer instance, so concurrent
		/// get and set calls on one viewer run one at a time. The internal helpers they call take
		/// no lock of their own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TAccountGroupChange get_OnActiveAccountChange() {
			return GetActiveAccountChange();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnActiveAccountChange([System.Runtime.InteropServices.In()] TAccountGroupChange Value) {
			SetActiveAccountChange(Value);
		}
		
		/// <summary>
		/// Add does not combine delegates: it overwrites whatever handler the frame holds, so with
		/// two subscribers only the last one is called. Remove clears the handler only when the
		/// delegate passed in equals the stored one, and otherwise does nothing. For example, add
		/// A, add B, then remove A leaves B in place; removing B afterwards sets the handler to
		/// null.
		/// </summary>
		public event TAccountGroupChange OnActiveAccountChange {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnActiveAccountChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				if (get_OnActiveAccountChange() == value) {
					set_OnActiveAccountChange(null);
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TAccountGroupChange get_OnFinancialYearChange() {
			return GetFinancialYearChange();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnFinancialYearChange([System.Runtime.InteropServices.In()] TAccountGroupChange Value) {
			SetFinancialYearChange(Value);
		}
		
		/// <summary>
		/// The same single-handler rules as OnActiveAccountChange apply here, for financial-year
		/// changes.
		/// </summary>
		public event TAccountGroupChange OnFinancialYearChange {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnFinancialYearChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				if (get_OnFinancialYearChange() == value) {
					set_OnFinancialYearChange(null);
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TAccountGroupChange get_OnPeriodChange() {
			return GetPeriodChange();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPeriodChange([System.Runtime.InteropServices.In()] TAccountGroupChange Value) {
			SetPeriodChange(Value);
		}
		
		/// <summary>
		/// The same single-handler rules apply to period changes: a later add replaces the handler,
		/// and remove only clears a matching one.
		/// </summary>
		public event TAccountGroupChange OnPeriodChange {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnPeriodChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				if (get_OnPeriodChange() == value) {
					set_OnPeriodChange(null);
				}
			}
		}
		
		/// <summary>
		/// ShowToolbar is a separate flag from ShowModeButtonVisible and ShowViewModeButton; each
		/// one is forwarded to its own frame property.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public bool ShowToolbar {
			get {
				return GetShowToolbar();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetShowToolbar(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool ShowOpeningBalance {
			get {
				return GetShowOpeningBalance();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetShowOpeningBalance(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool ShowClosingBalance {
			get {
				return GetShowClosingBalance();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetShowClosingBalance(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor ColorOnPositivePeriodValues {
			get {
				return GetColorOnPositivePeriodValues();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetColorOnPositivePeriodValues(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor ColorOnNegativePeriodValues {
			get {
				return GetColorOnNegativePeriodValues();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetColorOnNegativePeriodValues(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor ColorOnOpeningBalanceColumn {
			get {
				return GetColorOnOpeningBalanceColumn();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetColorOnOpeningBalanceColumn(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor ColorOnClosingBalanceColumn {
			get {
				return GetColorOnClosingBalanceColumn();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetColorOnClosingBalanceColumn(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor ColorOnAccountColumns {
			get {
				return GetColorOnAccountColumns();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetColorOnAccountColumns(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool ShowViewModeButton {
			get {
				return GetShowViewModeButton();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetShowViewModeButton(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool ShowInThousands {
			get {
				return GetShowInThousands();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetShowInThousands(value);
			}
		}
		
		/// <summary>
		/// Decimals is forwarded as any int, so negative or very large values are not rejected
		/// here.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public int Decimals {
			get {
				return GetDecimals();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetDecimals(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor CaptionColor {
			get {
				return GetCaptionColor();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetCaptionColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor OpeningBalanceCaptionColor {
			get {
				return GetOpeningBalanceCaptionColor();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetOpeningBalanceCaptionColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor ClosingBalanceCaptionColor {
			get {
				return GetClosingBalanceCaptionColor();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetClosingBalanceCaptionColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor SelectedRowColor {
			get {
				return GetSelectedRowColor();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetSelectedRowColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor SelectedRowOpeningBalanceColor {
			get {
				return GetSelectedRowOpeningBalanceColor();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetSelectedRowOpeningBalanceColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor SelectedRowClosingBalanceColor {
			get {
				return GetSelectedRowClosingBalanceColor();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetSelectedRowClosingBalanceColor(value);
			}
		}
		
		/// <summary>
		/// The last of the selected-row colours, forwarded in the same way as the others.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TColor SelectedRowAcitvePeriodsColor {
			get {
				return GetSelectedRowAcitvePeriodsColor();
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetSelectedRowAcitvePeriodsColor(value);
			}
		}
	}
}
