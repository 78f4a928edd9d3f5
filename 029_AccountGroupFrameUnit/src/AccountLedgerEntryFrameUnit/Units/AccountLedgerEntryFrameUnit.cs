/*
 * Holds resource key strings for a ledger entry frame's captions, column headers, list headers and
 * print time format. Each value is the unit name and the constant name joined by a colon, not
 * display text. The TResourceKeyString attribute marks each one as a key, so the text shown is
 * looked up under that key.
 */
namespace AccountLedgerEntryFrameUnit.Units {
	using Borland.Delphi;

	public sealed class AccountLedgerEntryFrameUnit {
		[TResourceKeyString]
		public const string OpeningBalanceCaption = "AccountLedgerEntryFrameUnit:OpeningBalanceCaption";
		[TResourceKeyString]
		public const string ClosingBalanceCaption = "AccountLedgerEntryFrameUnit:ClosingBalanceCaption";
		[TResourceKeyString]
		public const string ChosenPeriodCaption = "AccountLedgerEntryFrameUnit:ChosenPeriodCaption";
		[TResourceKeyString]
		public const string PrintTimeFormat = "AccountLedgerEntryFrameUnit:PrintTimeFormat";
		[TResourceKeyString]
		public const string JournalEntryIdHeader = "AccountLedgerEntryFrameUnit:JournalEntryIdHeader";
		[TResourceKeyString]
		public const string LedgerEntryDateHeader = "AccountLedgerEntryFrameUnit:LedgerEntryDateHeader";
		[TResourceKeyString]
		public const string LedgerEntryTextHeader = "AccountLedgerEntryFrameUnit:LedgerEntryTextHeader";
		[TResourceKeyString]
		public const string LedgerEntryDebitHeader = "AccountLedgerEntryFrameUnit:LedgerEntryDebitHeader";
		[TResourceKeyString]
		public const string LedgerEntryCreditHeader = "AccountLedgerEntryFrameUnit:LedgerEntryCreditHeader";
		[TResourceKeyString]
		public const string LedgerEntryBalanceHeader = "AccountLedgerEntryFrameUnit:LedgerEntryBalanceHeader";
		[TResourceKeyString]
		public const string LedgerEntryNotesHeader = "AccountLedgerEntryFrameUnit:LedgerEntryNotesHeader";
		[TResourceKeyString]
		public const string LedgerEntryListHeader = "AccountLedgerEntryFrameUnit:LedgerEntryListHeader";
		[TResourceKeyString]
		public const string LedgerEntryListHeaderEmpty = "AccountLedgerEntryFrameUnit:LedgerEntryListHeaderEmpty";
	}
}
