/*
 * Supplies the values of an account list report to a data-provider framework. Each value request
 * carries an address whose kind picks an account, journal, ledger-entry or balance field, returned
 * as a string, float or date. Before reading an address, the value methods let the enclosing loop
 * iterators update it. The report is fetched once from the accounts manager on the first loop
 * request, using the filters in TSettings, and then reused. Loop iterators get the same ledger-sum
 * object that ValueAsFloat reads its debit and credit totals from.
 */
namespace AccountListReportDataProviderItemUnit {
	using Borland.Delphi;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using AccountsManagerInterfaceUnit;
	using DataProviderItemInterfaceUnit;
	using LoopIteratorStackUnit;
	using LoopIteratorInterfaceUnit;
	using ProviderDefaultListUnit;
	using IxreVo;
	using AccountListReportAddressUnit;
	using AccountListReportAddressFactoryUnit;
	using AccountsManagerUIStrings;
	using AccountListReportLoopIteratorUnit;
	using SysUtils = Borland.Vcl.Units.SysUtils;
	using StrUtils = Borland.Vcl.Units.StrUtils;
	using Forms = Borland.Vcl.Units.Forms;
	public partial class TAccountListReportDataProviderItem : IDataProviderItem, IDisposable {
		/// <summary>
		/// Source of every query and report. Dispose clears it, so no query can run after disposal.
		/// </summary>
		internal IAccountsManager FAccountsManager;
		/// <summary>
		/// The caller's settings object, held by reference: the constructor writes
		/// LastJournalEntryIdInQuery into it, so the caller sees that change.
		/// </summary>
		internal TAccountListReportDataProviderItem.TSettings FSettings;
		/// <summary>
		/// Cached report, null until GetAccountListReport first runs; Dispose sets it back to null.
		/// </summary>
		internal IAccountListReport FAccountListReport;
		/// <summary>
		/// Guards Dispose so its cleanup runs only once, even if Dispose is called repeatedly.
		/// </summary>
		protected internal bool Disposed_;
		/// <summary>
		/// Walks the iterator stack from the highest index down to zero and lets each iterator
		/// update the address. Every value method calls this before switching on the address kind,
		/// so the switch sees the current loop positions rather than stale ones.
		/// </summary>
		internal void PatchAddress(TLoopIteratorStack PrevLoopIterators, ICyveviaAddress Address) {
			for (int Index = PrevLoopIterators.Count - 1;Index >= 0;Index -= 1) {
				PrevLoopIterators[Index].UpdateAddress(Address);
			}
		}
		/// <summary>
		/// Lazily builds and caches the report: a new query is filled from FSettings by InitQuery,
		/// then executed once. Changes to FSettings after the first call do not reach the cached
		/// report.
		/// </summary>
		internal IAccountListReport GetAccountListReport() {
			IAccountListReport result;
			if (FAccountListReport == null) {
				IAccountListReportQuery Query = FAccountsManager.NewAccountListReportQuery();
				FSettings.InitQuery(Query);
				FAccountListReport = FAccountsManager.GetAccountListReport(Query);
			}
			result = FAccountListReport;
			return result;
		}
		/// <summary>
		/// Builds a comma-separated list of the last journal entry id in each exported journal of
		/// the selected financial year. The inner loop drains a journal's entries, leaving the id
		/// of the last one read. For example, journal "A" ending with entry "12" and a journal with
		/// an empty id ending with entry "7" give "A 12, 7".
		/// </summary>
		internal string GetLastJournalEntryIdInQuery() {
			IJournalEntry LastJournalEntry;
			IExportLedgerEntriesQuery ExportLedgerEntriesQuery;
			IExportLedgerEntries ExportLedgerEntries;
			IJournal ExportedJournal;
			string LastJournalEntryId;
			string result = "";
			LastJournalEntryId = "";
			IFinancialYearQuery FinancialYearQuery = FAccountsManager.NewFinancialYearQuery();
			FinancialYearQuery.SetFinancialYearUniqueId(FSettings.FinancialYearUniqueId);
			IFinancialYearList FinancialYears = FAccountsManager.GetFinancialYearList(FinancialYearQuery);
			// Runs only when exactly one financial year matches the id. With the default id of -1,
			// or any id that matches zero or several years, the result stays empty.
			if (FinancialYears.GetCount() == 1) {
				ExportLedgerEntriesQuery = FAccountsManager.NewExportLedgerEntriesQuery();
				ExportLedgerEntriesQuery.SetJournalEntryDateAsFrom(FinancialYears.GetFinancialYear(0).GetBeginDate());
				ExportLedgerEntriesQuery.SetJournalEntryDateUpTo(FinancialYears.GetFinancialYear(0).GetEndDate());
				ExportLedgerEntries = FAccountsManager.GetExportLedgerEntries(ExportLedgerEntriesQuery);
				for (ExportedJournal = ExportLedgerEntries.GetNextJournal();ExportedJournal != null;ExportedJournal = ExportLedgerEntries.GetNextJournal()) {
					for (LastJournalEntry = ExportLedgerEntries.GetNextJournalEntry();LastJournalEntry != null;LastJournalEntry = ExportLedgerEntries.GetNextJournalEntry()) {
						LastJournalEntryId = LastJournalEntry.GetJournalEntryId();
					}
					// The first journal starts the list without a separator; each later journal is
					// appended after ", ". An empty journal id is left out together with its
					// trailing space.
					if (Borland.Delphi.Units.System.CompareStr(result, "") == 0) {
						result = string.Concat(StrUtils.IfThen(Borland.Delphi.Units.System.CompareStr(ExportedJournal.GetJournalId(), "") != 0, string.Concat(ExportedJournal.GetJournalId(), " "), ""), LastJournalEntryId);
					} else {
						result = string.Concat(result, ", ", StrUtils.IfThen(Borland.Delphi.Units.System.CompareStr(ExportedJournal.GetJournalId(), "") != 0, string.Concat(ExportedJournal.GetJournalId(), " "), ""), LastJournalEntryId);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Tells the framework whether an address has something to print, after the iterators have
		/// updated it. Loop kinds are never reported as content.
		/// </summary>
		internal bool AnythingIn(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address, [DefaultParameterValue(false)] bool EmptyIsAnything) {
			PatchAddress(PrevLoopIterators, Address);
			TAccountListReportAddress AccountListReportAddress = (AccountListReportAddressUnit.TAccountListReportAddress)Address.GetAsObject();
			bool result;
			switch (AccountListReportAddress.Kind) {
			case TAccountListReportAddress.TKind.kLoopAccount:
			case TAccountListReportAddress.TKind.kLoopLedgerEntry:
				result = false;
				break;
			case TAccountListReportAddress.TKind.kAccountId:
				result = (AccountListReportAddress.Account != null && Borland.Delphi.Units.System.CompareStr(AccountListReportAddress.Account.AccountId, "") != 0);
				break;
			case TAccountListReportAddress.TKind.kAccountName:
				result = (AccountListReportAddress.Account != null && Borland.Delphi.Units.System.CompareStr(AccountListReportAddress.Account.GetAccountName(), "") != 0);
				break;
			case TAccountListReportAddress.TKind.kJournalId:
			case TAccountListReportAddress.TKind.kJournalEntryId:
			case TAccountListReportAddress.TKind.kJournalIdAndJournalEntryId:
			case TAccountListReportAddress.TKind.kLedgerEntryDate:
				// Journal, entry id and date kinds count only on a ledger-entry row; any other
				// LedgerData row kind reports nothing.
				result = (AccountListReportAddress.LedgerData != null && AccountListReportAddress.LedgerData.LedgerRow == TAccountListReportAddress.TLedgerRow.lrLedgerEntry);
				break;
			case TAccountListReportAddress.TKind.kLedgerEntryText:
				result = (Borland.Delphi.Units.System.CompareStr(AccountListReportAddress.GetLedgerEntryText(), "") != 0);
				break;
			// Amounts and sums always count as content, so a zero debit or credit is still
			// printed.
			case TAccountListReportAddress.TKind.kLedgerEntryDebit:
			case TAccountListReportAddress.TKind.kLedgerEntryCredit:
			case TAccountListReportAddress.TKind.kLedgerEntryDebitSum:
			case TAccountListReportAddress.TKind.kLedgerEntryCreditSum:
				result = true;
				break;
			// Splits the closing balance by sign: a positive balance fills the debit column, and
			// zero or negative fills the credit column. A closing balance of 0 therefore shows
			// under credit.
			case TAccountListReportAddress.TKind.kClosingBalanceDebit:
				result = (AccountListReportAddress.Balance != null && AccountListReportAddress.Balance.GetClosing() > (Currency)0);
				break;
			case TAccountListReportAddress.TKind.kClosingBalanceCredit:
				result = (AccountListReportAddress.Balance != null && AccountListReportAddress.Balance.GetClosing() <= (Currency)0);
				break;
			// Every kind without its own case, including kLedgerEntryRowBalance, reports no
			// content here.
			default:
				result = false;
				break;
			}
			return result;
		}
		bool IDataProviderItem.AnythingIn(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address, bool EmptyIsAnything) {
		  	return AnythingIn( PrevLoopIterators,  ProviderDefaultList,  Address,  EmptyIsAnything);
		}
		/// <summary>
		/// Section data is never consumed: both DoneSectionData and InitSectionData return false
		/// for any input.
		/// </summary>
		internal bool DoneSectionData(string SectionData) {
			return false;
		}
		bool IDataProviderItem.DoneSectionData(string SectionData) {
		  	return DoneSectionData( SectionData);
		}
		/// <summary>
		/// The framework gets this provider item itself as the backing object.
		/// </summary>
		internal object GetAsObject() {
			return this;
		}
		object IDataProviderItem.GetAsObject() {
		  	return GetAsObject();
		}
		/// <summary>
		/// Checks the address against the iterators already open, then returns a new iterator over
		/// the cached report. The iterator shares FLedgerSum with this item; its last argument is
		/// true only when sorting by journal id.
		/// </summary>
		internal ILoopIterator GetLoopIterator(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress LoopAddress) {
			TAccountListReportLoopIterator.ValidatePrevIterators(PrevLoopIterators, LoopAddress);
			return new TAccountListReportLoopIterator(GetAccountListReport(), LoopAddress, FLedgerSum, FSettings.SortingBy == TAccountListReportDataProviderItem.TSettings.TSortingBy.sbJournalId);
		}
		ILoopIterator IDataProviderItem.GetLoopIterator(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress LoopAddress) {
		  	return GetLoopIterator( PrevLoopIterators,  ProviderDefaultList,  LoopAddress);
		}
		/// <summary>
		/// Accepts only the account list report address factory id, compared case-sensitively with
		/// CompareStr.
		/// </summary>
		internal bool HandleFactoryId(string FactoryId) {
			return Borland.Delphi.Units.System.CompareStr(FactoryId, TAccountListReportAddressFactory.FactoryId()) == 0;
		}
		bool IDataProviderItem.HandleFactoryId(string FactoryId) {
		  	return HandleFactoryId( FactoryId);
		}
		internal bool InitSectionData(string SectionData) {
			return false;
		}
		bool IDataProviderItem.InitSectionData(string SectionData) {
		  	return InitSectionData( SectionData);
		}
		/// <summary>
		/// ValueType maps no kind to a boolean, so this always returns false.
		/// </summary>
		internal bool ValueAsBoolean(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) {
			return false;
		}
		bool IDataProviderItem.ValueAsBoolean(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) {
		  	return ValueAsBoolean( PrevLoopIterators,  ProviderDefaultList,  Address);
		}
		/// <summary>
		/// Only kLedgerEntryDate yields a value, and only on a ledger-entry row that has a journal
		/// entry. Every other case returns a TDateTime of 0.
		/// </summary>
		internal virtual TDateTime ValueAsDateTime(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) {
			TAccountListReportAddress AccountListReportAddress;
			TDateTime result = 0;
			PatchAddress(PrevLoopIterators, Address);
			
			AccountListReportAddress = (AccountListReportAddressUnit.TAccountListReportAddress)Address.GetAsObject();
			switch (AccountListReportAddress.Kind)
			{
				case TAccountListReportAddress.TKind.kLedgerEntryDate:
					if (AccountListReportAddress.LedgerData != null && AccountListReportAddress.LedgerData.LedgerRow == TAccountListReportAddress.TLedgerRow.lrLedgerEntry
						&& AccountListReportAddress.LedgerData.JournalEntry != null) {
					  result = AccountListReportAddress.LedgerData.JournalEntry.GetJournalEntryDate();
					}
				break;
			}
			return result;
		}
		TDateTime IDataProviderItem.ValueAsDateTime(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) {
		  	return ValueAsDateTime( PrevLoopIterators,  ProviderDefaultList,  Address);
		}
		/// <summary>
		/// Returns numeric kinds as doubles. Signed amounts are split into two non-negative
		/// columns: an entry amount of -250 gives debit 0 and credit 250, while +250 gives debit
		/// 250 and credit 0.
		/// </summary>
		internal double ValueAsFloat(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) {
			TAccountListReportAddress AccountListReportAddress;
			double result = 0;
			AccountListReportAddress = (AccountListReportAddressUnit.TAccountListReportAddress)Address.GetAsObject();
			
			PatchAddress(PrevLoopIterators, Address);
			switch (AccountListReportAddress.Kind)
			{
				case TAccountListReportAddress.TKind.kLedgerEntryDebit:
					result = (double)AccountListReportAddress.GetLedgerEntryAmount();
				  if (result < 0) {
				    result = 0;
				  }
				break;
				case TAccountListReportAddress.TKind.kLedgerEntryCredit:
					result = (double)(-AccountListReportAddress.GetLedgerEntryAmount());
				  if (result < 0) {
				    result = 0;
				  }
				break;
				// The sum kinds read the ledger-sum object shared with the loop iterators instead
				// of reading the address.
				case TAccountListReportAddress.TKind.kLedgerEntryDebitSum:
					result = (double)FLedgerSum.DebitSum;
				break;
				case TAccountListReportAddress.TKind.kLedgerEntryCreditSum:
					result = (double)FLedgerSum.CreditSum;
				break;
				// Closing balances are split by sign like entry amounts. When Balance is null,
				// both the debit and the credit kind return 0.
				case TAccountListReportAddress.TKind.kClosingBalanceDebit:
					if (AccountListReportAddress.Balance != null) {
						result = (double)AccountListReportAddress.Balance.GetClosing();
				    if (result < 0) {
				      result = 0;
				    }
				   }
				break;
				case TAccountListReportAddress.TKind.kClosingBalanceCredit:
					if (AccountListReportAddress.Balance != null) {
						result = (double)(-AccountListReportAddress.Balance.GetClosing());
				    if (result < 0) {
				      result = 0;
				    }
				   }
				break;
				// Returns the SubSum carried in the address's ledger data, with no clamping to
				// zero.
				case TAccountListReportAddress.TKind.kLedgerEntryRowBalance:
					result = (double)AccountListReportAddress.LedgerData.SubSum;
				break;
			}
			return result;
		}
		double IDataProviderItem.ValueAsFloat(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) {
		  	return ValueAsFloat( PrevLoopIterators,  ProviderDefaultList,  Address);
		}
		/// <summary>
		/// ValueType maps no kind to an integer, so this always returns 0.
		/// </summary>
		internal int ValueAsInteger(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) {
			return 0;
		}
		int IDataProviderItem.ValueAsInteger(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) {
		  	return ValueAsInteger( PrevLoopIterators,  ProviderDefaultList,  Address);
		}
		/// <summary>
		/// Returns text kinds. The account kinds give an empty string when the address has no
		/// account, and kinds not listed here also give an empty string.
		/// </summary>
		internal string ValueAsString(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) {
			TAccountListReportAddress AccountListReportAddress;
			string result = "";
			AccountListReportAddress = (AccountListReportAddressUnit.TAccountListReportAddress)Address.GetAsObject();
			PatchAddress(PrevLoopIterators, Address);
			switch (AccountListReportAddress.Kind)
			{
				case TAccountListReportAddress.TKind.kAccountId:
					if (AccountListReportAddress.Account != null) {
						result = AccountListReportAddress.Account.AccountId;
				  }
				break;
				case TAccountListReportAddress.TKind.kAccountName:
					if (AccountListReportAddress.Account != null) {
						result = AccountListReportAddress.Account.GetAccountName();
				  }
				break;
				case TAccountListReportAddress.TKind.kJournalId:
					result = AccountListReportAddress.GetJournalId();
				break;
				case TAccountListReportAddress.TKind.kJournalEntryId:
					result = AccountListReportAddress.GetJournalEntryId();
				break;
				// Joins the journal id and the entry id with a space: "B" and "15" give "B 15". An
				// empty journal id gives just "15", with no leading space.
				case TAccountListReportAddress.TKind.kJournalIdAndJournalEntryId:
					result = string.Concat(StrUtils.IfThen(Borland.Delphi.Units.System.CompareStr(AccountListReportAddress.GetJournalId(), "") != 0, string.Concat(AccountListReportAddress.GetJournalId(), " "), ""), AccountListReportAddress.GetJournalEntryId());
				break;
				case TAccountListReportAddress.TKind.kLedgerEntryText:
					result = AccountListReportAddress.GetLedgerEntryText();
				break;
			}
			return result;
		}
		string IDataProviderItem.ValueAsString(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) {
		  	return ValueAsString( PrevLoopIterators,  ProviderDefaultList,  Address);
		}
		/// <summary>
		/// Tells the framework which typed getter to call for each kind. Loop kinds are atUnknown,
		/// and any kind not listed throws.
		/// </summary>
		internal TAddressType ValueType(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) {
			switch (((AccountListReportAddressUnit.TAccountListReportAddress)Address.GetAsObject()).Kind)
			{
				case TAccountListReportAddress.TKind.kLoopAccount:
				case TAccountListReportAddress.TKind.kLoopLedgerEntry:
					return TAddressType.atUnknown;
				case TAccountListReportAddress.TKind.kAccountId:
				case TAccountListReportAddress.TKind.kAccountName:
				case TAccountListReportAddress.TKind.kJournalId:
				case TAccountListReportAddress.TKind.kJournalEntryId:
				case TAccountListReportAddress.TKind.kJournalIdAndJournalEntryId:
				case TAccountListReportAddress.TKind.kLedgerEntryText:
					return TAddressType.atString;
				case TAccountListReportAddress.TKind.kLedgerEntryDate:
					return TAddressType.atDateTime;
				case TAccountListReportAddress.TKind.kLedgerEntryDebit:
				case TAccountListReportAddress.TKind.kLedgerEntryCredit:
				case TAccountListReportAddress.TKind.kLedgerEntryDebitSum:
				case TAccountListReportAddress.TKind.kLedgerEntryCreditSum:
				case TAccountListReportAddress.TKind.kClosingBalanceDebit:
				case TAccountListReportAddress.TKind.kClosingBalanceCredit:
				case TAccountListReportAddress.TKind.kLedgerEntryRowBalance:
					return TAddressType.atFloat;
				default:
					throw new Exception("TAccountListReportDataProviderItem.ValueType: Kind Valuetype not defined.");
			}
			
		}
		TAddressType IDataProviderItem.ValueType(TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address) {
		  	return ValueType( PrevLoopIterators,  ProviderDefaultList,  Address);
		}
		/// <summary>
		/// The constructor already queries the accounts manager through
		/// GetLastJournalEntryIdInQuery. The manager must therefore be usable, and
		/// FinancialYearUniqueId should be set, before construction. The result is stored into the
		/// passed settings.
		/// </summary>
		public TAccountListReportDataProviderItem(IAccountsManager aAccountsManager, TAccountListReportDataProviderItem.TSettings aSettings):base() {
			FAccountsManager = aAccountsManager;
			FSettings = aSettings;
			FLedgerSum = new TAccountListReportLoopIterator.TLedgerSum();
			FSettings.LastJournalEntryIdInQuery = GetLastJournalEntryIdInQuery();
		}
		/// <summary>
		/// Frees the ledger-sum object through a local copy, because FreeAndNil needs an object
		/// reference. Assigning the nil result back leaves FLedgerSum null.
		/// </summary>
		public virtual void Dispose() {
			if (!Disposed_) {
				FAccountListReport = null;
				object LedgerSum = FLedgerSum;
				SysUtils.FreeAndNil(ref LedgerSum);
				FLedgerSum = LedgerSum as TAccountListReportLoopIterator.TLedgerSum;
				FAccountsManager = null;
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Filters and display options for the report. Only InitQuery passes them on to the
		/// accounts manager's query.
		/// </summary>
		public class TSettings {
			internal int[] FJournalEntryOriginUniqueIds;
			internal bool FUseJournalEntryOriginIds;
			internal string FJournalEntryOriginIdsCaption;
			internal int FFinancialYearUniqueId;
			internal string FAccountIdAsFrom;
			internal string FAccountIdUpTo;
			internal bool FIncludeEmptyAccounts;
			internal string FLastJournalEntryIdInQuery;
			internal TAccountListReportDataProviderItem.TSettings.TSortingBy FSortingBy;
			/// <summary>
			/// Copies the filters into the report query. Origin ids are sent only when
			/// UseJournalEntryOriginIds is true; the financial year, account range and
			/// include-empty flag are always sent.
			/// </summary>
			internal void InitQuery(IAccountListReportQuery Query) {
				if (UseJournalEntryOriginIds) {
					Query.SetJournalEntryOriginUniqueIds(FJournalEntryOriginUniqueIds);
				}
				Query.SetFinancialYearUniqueId(FFinancialYearUniqueId);
				Query.SetAccountIdAsFrom(AccountIdAsFrom);
				Query.SetAccountIdUpTo(AccountIdUpTo);
				Query.SetIncludeEmptyAccounts(IncludeEmptyAccounts);
			}
			/// <summary>
			/// Defaults: no financial year (-1), origin-id filtering on with no id array yet, the
			/// caption taken from the application title, and sorting by journal id.
			/// </summary>
			public TSettings():base() {
				FFinancialYearUniqueId = -1;
				FUseJournalEntryOriginIds = true;
				FJournalEntryOriginIdsCaption = Forms.Application.Title;
				FSortingBy = TAccountListReportDataProviderItem.TSettings.TSortingBy.sbJournalId;
			}
			/// <summary>
			/// Describes the account range for display. When both bounds are empty, it uses the
			/// all-accounts resource text; otherwise it formats "from - to", so "1000" and "1999"
			/// give "1000 - 1999", and a missing upper bound gives "1000 - ". The include-empty
			/// text is appended when that flag is set, and a final period is always added.
			/// </summary>
			public string GetAsText() {
				string result;
				if (Borland.Delphi.Units.System.CompareStr(AccountIdAsFrom, SysUtils.EmptyStr) == 0 && Borland.Delphi.Units.System.CompareStr(AccountIdUpTo, SysUtils.EmptyStr) == 0) {
					result = Borland.Delphi.Units.System.LoadResString(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountListReportAllAccounts");
				}
				else {
					result = SysUtils.Format("%s - %s", new object[]  { AccountIdAsFrom, AccountIdUpTo });
				}
				if (IncludeEmptyAccounts) {
					result = string.Concat(result, " ", Borland.Delphi.Units.System.LoadResString(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountListReportIncludeEmptyAccounts"));
				}
				result = result + ".";
				return result;
			}
			[Browsable(false)]
			public int[] JournalEntryOriginUniqueIds {
				get {
					return FJournalEntryOriginUniqueIds;
				}
				set {
					FJournalEntryOriginUniqueIds = value;
				}
			}
			[Browsable(false)]
			public bool UseJournalEntryOriginIds {
				get {
					return FUseJournalEntryOriginIds;
				}
				set {
					FUseJournalEntryOriginIds = value;
				}
			}
			[Browsable(false)]
			public string JournalEntryOriginIdsCaption {
				get {
					return FJournalEntryOriginIdsCaption;
				}
				set {
					FJournalEntryOriginIdsCaption = value;
				}
			}
			[Browsable(false)]
			public int FinancialYearUniqueId {
				get {
					return FFinancialYearUniqueId;
				}
				set {
					FFinancialYearUniqueId = value;
				}
			}
			[Browsable(false)]
			public string AccountIdAsFrom {
				get {
					return FAccountIdAsFrom;
				}
				set {
					FAccountIdAsFrom = value;
				}
			}
			[Browsable(false)]
			public string AccountIdUpTo {
				get {
					return FAccountIdUpTo;
				}
				set {
					FAccountIdUpTo = value;
				}
			}
			[Browsable(false)]
			public bool IncludeEmptyAccounts {
				get {
					return FIncludeEmptyAccounts;
				}
				set {
					FIncludeEmptyAccounts = value;
				}
			}
			[Browsable(false)]
			public string LastJournalEntryIdInQuery {
				get {
					return FLastJournalEntryIdInQuery;
				}
				set {
					FLastJournalEntryIdInQuery = value;
				}
			}
			[Browsable(false)]
			public TAccountListReportDataProviderItem.TSettings.TSortingBy SortingBy {
				get {
					return FSortingBy;
				}
				set {
					FSortingBy = value;
				}
			}
			/// <summary>
			/// sbJournalId makes GetLoopIterator pass true to the loop iterator; sbDate passes
			/// false.
			/// </summary>
			public enum TSortingBy : byte {
				sbJournalId, 
				sbDate
			}
		}
	}
}
