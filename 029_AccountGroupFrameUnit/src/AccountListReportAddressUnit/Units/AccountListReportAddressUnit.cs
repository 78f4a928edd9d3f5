/*
 * Lists the sixteen account list report address kind names, from LoopAccount through
 * LedgerEntryRowBalance.
 */
namespace AccountListReportAddressUnit.Units {
	public sealed class AccountListReportAddressUnit {
		public static readonly string[] AccountListReportAddressKindArr = {"LoopAccount", "LoopLedgerEntry", "AccountId", "AccountName", "JournalId", "JournalEntryId", "JournalIdAndJournalEntryId", "LedgerEntryDate", "LedgerEntryText", "LedgerEntryDebit", "LedgerEntryCredit", "LedgerEntryDebitSum", "LedgerEntryCreditSum", "ClosingBalanceDebit", "ClosingBalanceCredit", "LedgerEntryRowBalance"};
	}
}
