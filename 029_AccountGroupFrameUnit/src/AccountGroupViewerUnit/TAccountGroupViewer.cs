namespace AccountGroupViewerUnit {
	using Borland.Vcl;
	using AccountGroupFrameUnit;
	using AccountsManagerInterfaceUnit;
	using Borland.Delphi;
	using DataProviderInterfaceUnit;
	
	[Borland.Delphi.TUnitNameAttribute("AccountGroupViewerUnit")]
	public partial class TAccountGroupViewer : Borland.Vcl.TCustomPanel {
		/// <summary>
		/// Created in the constructor and never replaced, so every accessor below assumes it is not
		/// null.
		/// </summary>
		internal TAccountGroupFrame FFrame;
		internal IAccount GetAccount(int I) {
			IAccount __result;
			__result = FFrame[I];
			return __result;
		}
		
		internal int GetAccountCount() {
			int __result;
			__result = FFrame.AccountCount;
			return __result;
		}
		
		internal IAccountsManager GetAccountsManager() {
			IAccountsManager __result;
			__result = FFrame.AccountsManager;
			return __result;
		}
		
		internal TAccountGroupChange GetActiveAccountChange() {
			TAccountGroupChange __result;
			__result = FFrame.get_OnActiveAccountChange();
			return __result;
		}
		
		internal TAccountGroupChange GetFinancialYearChange() {
			TAccountGroupChange __result;
			__result = FFrame.get_OnFinancialYearChange();
			return __result;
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
			int __result;
			__result = FFrame.FinancialYearUniqueId;
			return __result;
		}
		
		internal void SetFinancialYearUniqueId([System.Runtime.InteropServices.In()] int Value) {
			FFrame.FinancialYearUniqueId = Value;
		}
		
		internal TAccountGroupChange GetPeriodChange() {
			TAccountGroupChange __result;
			__result = FFrame.get_OnPeriodChange();
			return __result;
		}
		
		internal void SetPeriodChange([System.Runtime.InteropServices.In()] TAccountGroupChange Value) {
			FFrame.set_OnPeriodChange(Value);
		}
		
		internal TAccountGroupColumns GetShowColumnData() {
			TAccountGroupColumns __result;
			__result = FFrame.ShowColumnData;
			return __result;
		}
		
		internal void SetShowColumnData([System.Runtime.InteropServices.In()] TAccountGroupColumns Value) {
			FFrame.ShowColumnData = Value;
		}
		
		internal IAccount GetActiveAccount() {
			IAccount __result;
			__result = FFrame.ActiveAccount;
			return __result;
		}
		
		internal IPeriod GetActivePeriod() {
			IPeriod __result;
			__result = FFrame.ActivePeriod;
			return __result;
		}
		
		/// <summary>
		/// Misspelt name kept as it stands; the ActiveAccount setter calls it by this name.
		/// </summary>
		internal void SetAcctiveAccount([System.Runtime.InteropServices.In()] IAccount Value) {
			FFrame.ActiveAccount = Value;
		}
		
		internal bool GetShowModeButtonVisible() {
			bool __result;
			__result = FFrame.ShowModeButtonVisible;
			return __result;
		}
		
		internal void SetShowModeButtonVisible([System.Runtime.InteropServices.In()] bool Value) {
			FFrame.ShowModeButtonVisible = Value;
		}
		
		internal bool GetInUse() {
			bool __result;
			__result = FFrame.InUse;
			return __result;
		}
		
		internal void SetInUse([System.Runtime.InteropServices.In()] bool Value) {
			FFrame.InUse = Value;
		}
		
		internal IDataProvider GetDataProvider() {
			IDataProvider __result;
			__result = FFrame.DataProvider;
			return __result;
		}
		
		internal void SetDataProvider([System.Runtime.InteropServices.In()] IDataProvider Value) {
			FFrame.DataProvider = Value;
		}
		
		internal TColor GetColorOnAccountColumns() {
			TColor __result;
			__result = FFrame.ColorOnAccountColumns;
			return __result;
		}
		
		internal TColor GetColorOnClosingBalanceColumn() {
			TColor __result;
			__result = FFrame.ColorOnClosingBalanceColumn;
			return __result;
		}
		
		internal TColor GetColorOnNegativePeriodValues() {
			TColor __result;
			__result = FFrame.ColorOnNegativePeriodValues;
			return __result;
		}
		
		internal TColor GetColorOnOpeningBalanceColumn() {
			TColor __result;
			__result = FFrame.ColorOnOpeningBalanceColumn;
			return __result;
		}
		
		internal TColor GetColorOnPositivePeriodValues() {
			TColor __result;
			__result = FFrame.ColorOnPositivePeriodValues;
			return __result;
		}
		
		internal int GetDecimals() {
			int __result;
			__result = FFrame.Decimals;
			return __result;
		}
		
		internal bool GetShowClosingBalance() {
			bool __result;
			__result = FFrame.ShowClosingBalance;
			return __result;
		}
		
		internal bool GetShowInThousands() {
			bool __result;
			__result = FFrame.ShowInThousands;
			return __result;
		}
		
		internal bool GetShowOpeningBalance() {
			bool __result;
			__result = FFrame.ShowOpeningBalance;
			return __result;
		}
		
		internal bool GetShowViewModeButton() {
			bool __result;
			__result = FFrame.ShowViewModeButton;
			return __result;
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
			bool __result;
			__result = FFrame.ShowToolbar;
			return __result;
		}
		
		internal void SetShowToolbar([System.Runtime.InteropServices.In()] bool Value) {
			FFrame.ShowToolbar = Value;
		}
		
		internal TColor GetCaptionColor() {
			TColor __result;
			__result = FFrame.CaptionColor;
			return __result;
		}
		
		internal TColor GetClosingBalanceCaptionColor() {
			TColor __result;
			__result = FFrame.ClosingBalanceCaptionColor;
			return __result;
		}
		
		internal TColor GetOpeningBalanceCaptionColor() {
			TColor __result;
			__result = FFrame.OpeningBalanceCaptionColor;
			return __result;
		}
		
		/// <summary>
		/// "Acitvе" spelling is shared with the frame property and the public property, so renaming
		/// one means renaming all three.
		/// </summary>
		internal TColor GetSelectedRowAcitvePeriodsColor() {
			TColor __result;
			__result = FFrame.SelectedRowAcitvePeriodsColor;
			return __result;
		}
		
		internal TColor GetSelectedRowColor() {
			TColor __result;
			__result = FFrame.SelectedRowColor;
			return __result;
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
			TColor __result;
			__result = FFrame.SelectedRowClosingBalanceColor;
			return __result;
		}
		
		internal TColor GetSelectedRowOpeningBalanceColor() {
			TColor __result;
			__result = FFrame.SelectedRowOpeningBalanceColor;
			return __result;
		}
		
		internal void SetSelectedRowClosingBalanceColor([System.Runtime.InteropServices.In()] TColor Value) {
			FFrame.SelectedRowClosingBalanceColor = Value;
		}
		
		internal void SetSelectedRowOpeningBalanceColor([System.Runtime.InteropServices.In()] TColor Value) {
			FFrame.SelectedRowOpeningBalanceColor = Value;
		}
		
		/// <summary>
		/// The frame is created with this panel as owner, so it is freed with the panel. Parent
		/// must be set before Align for the frame to show inside the panel and fill it; without
		/// Parent it would not be displayed at all.
		/// </summary>
		public TAccountGroupViewer(System.ComponentModel.Component AOwner): base(AOwner) {
			FFrame = new TAccountGroupFrame(this);
			FFrame.Parent = this;
			FFrame.Align = Borland.Vcl.TAlign.alClient;
		}
		
		/// <summary>
		/// Two overloads: one adds by numeric unique id, the other by textual account id. They are
		/// routed to the frame's matching overloads.
		/// </summary>
		public void AddAccount(int AccountUniqueId) {
			FFrame.AddAccount(AccountUniqueId);
		}
		
		public void AddAccount([System.Runtime.InteropServices.In()] string AccountId) {
			FFrame.AddAccount(AccountId);
		}
		
		/// <summary>
		/// Both flags go to the frame as they are; what "internal" and "with ledgers" mean is
		/// decided there.
		/// </summary>
		public void AddAccounts(bool IncludeInternalAccounts, bool OnlyAccountsWithLedgers) {
			FFrame.AddAccounts(IncludeInternalAccounts, OnlyAccountsWithLedgers);
		}
		
		public void AddAllAccounts() {
			FFrame.AddAllAccounts();
		}
		
		/// <summary>
		/// The list string is parsed by the frame; its format and the handling of duplicates are
		/// not decided here.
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
		/// ReportBehaviour is passed on unchanged; the viewer adds nothing to the report.
		/// </summary>
		public void GenerateReport(string ReportName, CyveviaSystemTypes.TReportBehaviour ReportBehaviour) {
			FFrame.GenerateReport(ReportName, ReportBehaviour);
		}
		
		/// <summary>
		/// ViewFile is forwarded so the frame decides whether the written PDF is opened afterwards.
		/// </summary>
		public void GeneratePdfReport(string ReportName, string FileName, bool ViewFile) {
			FFrame.GeneratePdfReport(ReportName, FileName, ViewFile);
		}
		
		/// <summary>
		/// Runtime-only properties are hidden from the designer, because they need live objects
		/// that cannot be set at design time.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public IAccountsManager AccountsManager {
			get {
				IAccountsManager __result;
				__result = GetAccountsManager();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetAccountsManager(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int FinancialYearUniqueId {
			get {
				int __result;
				__result = GetFinancialYearUniqueId();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetFinancialYearUniqueId(value);
			}
		}
		
		/// <summary>
		/// IndexerName lets languages without default indexers see this as an Accounts property.
		/// Read-only: accounts are added and removed through the methods above.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Accounts")]
		[System.ComponentModel.Browsable(false)]
		public IAccount this[int I] {
			get {
				IAccount __result;
				__result = GetAccount(I);
				return __result;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int AccountCount {
			get {
				int __result;
				__result = GetAccountCount();
				return __result;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public IAccount ActiveAccount {
			get {
				IAccount __result;
				__result = GetActiveAccount();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetAcctiveAccount(value);
			}
		}
		
		/// <summary>
		/// Read-only here; the active period is changed only inside the frame.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public IPeriod ActivePeriod {
			get {
				IPeriod __result;
				__result = GetActivePeriod();
				return __result;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public IDataProvider DataProvider {
			get {
				IDataProvider __result;
				__result = GetDataProvider();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetDataProvider(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TAccountGroupColumns ShowColumnData {
			get {
				TAccountGroupColumns __result;
				__result = GetShowColumnData();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetShowColumnData(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool ShowModeButtonVisible {
			get {
				bool __result;
				__result = GetShowModeButtonVisible();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetShowModeButtonVisible(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool InUse {
			get {
				bool __result;
				__result = GetInUse();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetInUse(value);
			}
		}
		
		/// <summary>
		/// Each event holds a single handler stored in the frame, not a multicast list. These
		/// accessors are synchronized on this instance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TAccountGroupChange get_OnActiveAccountChange() {
			TAccountGroupChange __result;
			__result = GetActiveAccountChange();
			return __result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnActiveAccountChange([System.Runtime.InteropServices.In()] TAccountGroupChange Value) {
			SetActiveAccountChange(Value);
		}
		
		/// <summary>
		/// Adding a handler replaces the previous one instead of combining with it.
		/// </summary>
		public event TAccountGroupChange OnActiveAccountChange {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnActiveAccountChange(value);
			}
			// Removing clears the slot only when the given handler is the current one; any other
			// value is ignored, so a stale remove cannot drop a newer handler.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				if (get_OnActiveAccountChange() == value) {
					set_OnActiveAccountChange(null);
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TAccountGroupChange get_OnFinancialYearChange() {
			TAccountGroupChange __result;
			__result = GetFinancialYearChange();
			return __result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnFinancialYearChange([System.Runtime.InteropServices.In()] TAccountGroupChange Value) {
			SetFinancialYearChange(Value);
		}
		
		/// <summary>
		/// Same single-slot rule as OnActiveAccountChange: add overwrites, remove clears only on a
		/// match.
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
			TAccountGroupChange __result;
			__result = GetPeriodChange();
			return __result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPeriodChange([System.Runtime.InteropServices.In()] TAccountGroupChange Value) {
			SetPeriodChange(Value);
		}
		
		/// <summary>
		/// Same single-slot rule as OnActiveAccountChange: add overwrites, remove clears only on a
		/// match.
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
		
		[System.ComponentModel.Browsable(true)]
		public bool ShowToolbar {
			get {
				bool __result;
				__result = GetShowToolbar();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetShowToolbar(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool ShowOpeningBalance {
			get {
				bool __result;
				__result = GetShowOpeningBalance();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetShowOpeningBalance(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool ShowClosingBalance {
			get {
				bool __result;
				__result = GetShowClosingBalance();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetShowClosingBalance(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor ColorOnPositivePeriodValues {
			get {
				TColor __result;
				__result = GetColorOnPositivePeriodValues();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetColorOnPositivePeriodValues(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor ColorOnNegativePeriodValues {
			get {
				TColor __result;
				__result = GetColorOnNegativePeriodValues();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetColorOnNegativePeriodValues(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor ColorOnOpeningBalanceColumn {
			get {
				TColor __result;
				__result = GetColorOnOpeningBalanceColumn();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetColorOnOpeningBalanceColumn(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor ColorOnClosingBalanceColumn {
			get {
				TColor __result;
				__result = GetColorOnClosingBalanceColumn();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetColorOnClosingBalanceColumn(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor ColorOnAccountColumns {
			get {
				TColor __result;
				__result = GetColorOnAccountColumns();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetColorOnAccountColumns(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool ShowViewModeButton {
			get {
				bool __result;
				__result = GetShowViewModeButton();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetShowViewModeButton(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool ShowInThousands {
			get {
				bool __result;
				__result = GetShowInThousands();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetShowInThousands(value);
			}
		}
		
		/// <summary>
		/// Passed to the frame unvalidated; the frame sets the accepted range.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public int Decimals {
			get {
				int __result;
				__result = GetDecimals();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetDecimals(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor CaptionColor {
			get {
				TColor __result;
				__result = GetCaptionColor();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetCaptionColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor OpeningBalanceCaptionColor {
			get {
				TColor __result;
				__result = GetOpeningBalanceCaptionColor();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetOpeningBalanceCaptionColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor ClosingBalanceCaptionColor {
			get {
				TColor __result;
				__result = GetClosingBalanceCaptionColor();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetClosingBalanceCaptionColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor SelectedRowColor {
			get {
				TColor __result;
				__result = GetSelectedRowColor();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetSelectedRowColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor SelectedRowOpeningBalanceColor {
			get {
				TColor __result;
				__result = GetSelectedRowOpeningBalanceColor();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetSelectedRowOpeningBalanceColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor SelectedRowClosingBalanceColor {
			get {
				TColor __result;
				__result = GetSelectedRowClosingBalanceColor();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetSelectedRowClosingBalanceColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TColor SelectedRowAcitvePeriodsColor {
			get {
				TColor __result;
				__result = GetSelectedRowAcitvePeriodsColor();
				return __result;
			}
			
			[param: System.Runtime.InteropServices.In()]
			set {
				SetSelectedRowAcitvePeriodsColor(value);
			}
		}
	}
}
