/*
 * Defines contracts for recording and checking imports. An import history exposes the latest
 * import's file, method, user, period, counts and per-journal details, takes new entries through
 * Add, and writes and reads itself through a TStream. Per-journal info carries counts, debit and
 * credit sums and id lists, and is written and read through an XML node. The service creates both,
 * runs checks that each receive a list of TSieImportError, gathers per-journal info from a model
 * and shows dialogs. The two enums name the import method and the dialog tab to open first, and
 * each has aliases that share its stored values.
 */
namespace ISieImportControlServiceUnit
{
	using System;
	using Borland.Delphi;
	using BaseAppStorageUnit;
	using SieModelUnit;

	/// <summary>
	/// Interface part of Delphi unit 'ISieImportControlServiceUnit'
	/// </summary>
	[TUnitNameAttribute("ISieImportControlServiceUnit")]
	public interface IImportHistory
	{
		[System.ComponentModel.Browsable(false)]
		bool ImportMadeInPeriod { get; }
		[System.ComponentModel.Browsable(false)]
		string LatestImportedFile { get; }
		[System.ComponentModel.Browsable(false)]
		TImportMethod LatestImportMethod { get; }
		[System.ComponentModel.Browsable(false)]
		string LatestOtherImportMethodText { get; }
		[System.ComponentModel.Browsable(false)]
		DateTime LatestImportTime { get; }
		[System.ComponentModel.Browsable(false)]
		string LatestImportMadeByUser { get; }
		[System.ComponentModel.Browsable(false)]
		string LatestImportDataGeneratedByAppication { get; }
		[System.ComponentModel.Browsable(false)]
		bool LatestImportHasErrors { get; }
		[System.ComponentModel.Browsable(false)]
		DateTime LatestImportPeriodStart { get; }
		[System.ComponentModel.Browsable(false)]
		DateTime LatestImportPeriodEnd { get; }
		[System.ComponentModel.Browsable(false)]
		int LatestImportedJournalEntries { get; }
		[System.ComponentModel.Browsable(false)]
		int LatestImportedLedgerEntries { get; }
		[System.ComponentModel.Browsable(false)]
		DateTime LatestLastImportedLedgerEntryDate { get; }
		[System.ComponentModel.Browsable(false)]
		System.Collections.Generic.List<IJournalImportInfo> LatestDetailImportInfo { get; }
		/// <summary>
		/// The shorter overload omits the period bounds, both entry counts, the last ledger entry
		/// date and the detail list that the longer one takes. Its dates come in as TDateTime,
		/// while the Latest getters return DateTime.
		/// </summary>
		void Add(System.Collections.Generic.List<TSieImportError> Errors, bool ImportPrevYear, string FileName, string ImportedByUser, string ImportedFromAppication, TImportMethod ImportMethod, string OtherImportMethodText);
		void Add(System.Collections.Generic.List<TSieImportError> Errors, bool ImportPrevYear, string FileName, string ImportedByUser, string ImportedFromAppication, TImportMethod ImportMethod, string OtherImportMethodText, TDateTime ImportPeriodStart, TDateTime ImportPeriodEnd, int ImportedJournalEntries, int ImportedLedgerEntries, TDateTime LastImportedLedgerEntryDate, System.Collections.Generic.List<IJournalImportInfo> DetailImportInfo);
		void Write(Borland.Vcl.TStream stream);
		void Read(Borland.Vcl.TStream stream);
		void ConvertPeriod();
	}
	[TUnitNameAttribute("ISieImportControlServiceUnit")]
	public interface IJournalImportInfo
	{
		/// <summary>
		/// Journal has no setter, so its value comes from the JournalId passed to
		/// NewJournalImportInfo or from Read.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		string Journal { get; }
		[System.ComponentModel.Browsable(false)]
		string IntervallStart { get; set; }
		[System.ComponentModel.Browsable(false)]
		string IntervallEnd { get; set; }
		[System.ComponentModel.Browsable(false)]
		int NoOfJournalEntries { get; set; }
		[System.ComponentModel.Browsable(false)]
		int NoOfLedgerEntries { get; set; }
		[System.ComponentModel.Browsable(false)]
		double SumDebit { get; set; }
		[System.ComponentModel.Browsable(false)]
		double SumCredit { get; set; }
		/// <summary>
		/// This list and DoubbleJournalEntryIds are get-only, so callers fill them by adding to the
		/// returned instance rather than replacing it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		System.Collections.Generic.List<string> MissingJournalEntryIds { get; }
		[System.ComponentModel.Browsable(false)]
		System.Collections.Generic.List<string> DoubbleJournalEntryIds { get; }
		/// <summary>
		/// Unlike IImportHistory, which uses a TStream, each journal's info is written to and read
		/// from an XML node.
		/// </summary>
		void Write(System.Xml.XmlNode Element);
		void Read(System.Xml.XmlNode Element);
	}
	[TUnitNameAttribute("ISieImportControlServiceUnit")]
	public interface ISieImportControlService
	{
		IImportHistory NewImportHistory();
		IJournalImportInfo NewJournalImportInfo(string JournalId);
		void MoveErrorToTotal(System.Collections.Generic.List<TSieImportError> errorList, System.Collections.Generic.List<TSieImportError> totalErrorList);
		/// <summary>
		/// Each check takes an error list as its first argument. Four of them return bool, while
		/// CheckDuplicateVouchers and CheckBalanceError return nothing, so any result they give
		/// must come through their arguments.
		/// </summary>
		bool CheckSIEModelKTYP(System.Collections.Generic.List<TSieImportError> TotalErrList, TBaseAppStorageUnit AppStorageUnit, TSieModel sieModel);
		bool CheckSieModelBalance(System.Collections.Generic.List<TSieImportError> TotalErrList, TBaseAppStorageUnit AppStorageUnit, TSieModel sieModel);
		bool CheckSieFileAndAccountsManagerBalances(System.Collections.Generic.List<TSieImportError> finacialYearErrList, TBaseAppStorageUnit AppStorageUnit, TSieModel sieModel);
		/// <summary>
		/// This is the only check that also takes a date range, given as TDateTime bounds.
		/// </summary>
		void CheckDuplicateVouchers(System.Collections.Generic.List<TSieImportError> TotalErrList, TBaseAppStorageUnit AppStorageUnit, TSieModel sieModel, TDateTime beginningDate, TDateTime endDate);
		void CheckBalanceError(System.Collections.Generic.List<TSieImportError> TotalErrList, TBaseAppStorageUnit AppStorageUnit, TSieModel sieModel);
		bool CheckJournalEntriesBalances(System.Collections.Generic.List<TSieImportError> totalErrList, TBaseAppStorageUnit appStorageUnit, TSieModel sieModel);
		/// <summary>
		/// Returns the same list type that the longer Add overload takes as DetailImportInfo and
		/// that ShowImportInfoDlg takes as VerificationItems.
		/// </summary>
		System.Collections.Generic.List<IJournalImportInfo> GetJournalInfoList(TSieModel sieModel, int FinancialYearUniqueIdSM);
		/// <summary>
		/// startTab may be siciNotSet or one of its aliases, all of which are -1, below the tabs
		/// numbered 0 to 6.
		/// </summary>
		bool ShowSieImportControlDialog(System.Collections.Generic.List<TSieImportError> errorList, TBaseAppStorageUnit AppStorageUnit, string fileName, bool cancelWhenError, TSieImportControlTabIndex startTab);
		void ShowImportInfoDlg(TBaseAppStorageUnit AppStorageUnit, System.Collections.Generic.List<TSieImportError> Errors, string FileName, System.Collections.Generic.List<IJournalImportInfo> VerificationItems);
	}
	[TUnitNameAttribute("ISieImportControlServiceUnit")]
	public enum TImportMethod : byte
	{
		/// <summary>
		/// The aliases below share these four stored values, so a switch cannot have case labels
		/// for both a name and its alias.
		/// </summary>
		imNotSet = 0x0, // 0
		imSieFile = 0x1,
		imTextFile = 0x2,
		imOtherImportMethod = 0x3,
		imSieImport = imSieFile, // a caller's name
		None = imNotSet, NormalSieImport = imSieFile, TextFileImport = imTextFile, AnyFileImport = imOtherImportMethod, // the shell's (073) names
	}
	[TUnitNameAttribute("ISieImportControlServiceUnit")]
	public enum TSieImportControlTabIndex : sbyte
	{
		/// <summary>
		/// The enum is backed by sbyte so the unset tab can be negative. Every alias on the last
		/// line maps to one of these seven tabs or to siciNotSet.
		/// </summary>
		siciNotSet = -1, // 0xFF
		siciOpening = 0x0, // 0
		siciClosing = 0x1,
		siciClosingOpeningInSie = 0x2,
		siciAccountType = 0x3,
		siciDuplicateJournalEntries = 0x4,
		siciIncorrectBalance = 0x5,
		siciJournalEntryNotBalanced = 0x6,
		none = siciNotSet, noPreferedTab = siciNotSet, opening = siciOpening, SieOpeningTestInfo = siciOpening, closing = siciClosing, SieClosingTestInfo = siciClosing, balance = siciClosingOpeningInSie, SieFileYearTestInfo = siciClosingOpeningInSie, ktyp = siciAccountType, SieKTYPInfo = siciAccountType, Vouchers = siciDuplicateJournalEntries, DuplicatedVouchersInfo = siciDuplicateJournalEntries, splitupCheck = siciIncorrectBalance, IncorrectBalanceInfo = siciIncorrectBalance, ballanceCheck = siciJournalEntryNotBalanced, SieFileJournalEntryNotBalancedTestInfo = siciJournalEntryNotBalanced, // the SIE import dialog's (073) names of its tabs
	}
}
