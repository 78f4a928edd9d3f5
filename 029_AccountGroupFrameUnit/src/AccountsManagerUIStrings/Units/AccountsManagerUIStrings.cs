/*
 * Holds the accounts-manager UI texts as resource keys instead of literal text. Only NewLine is a
 * plain string; every other constant carries TResourceKeyString. Each such value is the unit name,
 * a colon and the constant's own name, so AddAccountCaptionStr holds
 * "AccountsManagerUIStrings:AddAccountCaptionStr". The static constructor initializes only the
 * System unit before its own empty initializer.
 */
using Borland.Delphi;

namespace AccountsManagerUIStrings.Units {
	public sealed class AccountsManagerUIStrings {
		/// <summary>
		/// This is carriage return plus line feed, the Windows line break. It has no
		/// TResourceKeyString, so its value is used as it stands rather than as a key.
		/// </summary>
		public const string NewLine = "\r\n";

		/// <summary>
		/// Every key below keeps one rule: the part after the colon equals the constant name
		/// exactly, with the same case. Renaming a constant therefore means changing its value too.
		/// Because these are const, C# copies the string into each compiled caller, so a changed
		/// value reaches those callers only after they are rebuilt.
		/// </summary>
		[TResourceKeyString]
		public const string AddAccountCaptionStr = "AccountsManagerUIStrings:AddAccountCaptionStr";

		[TResourceKeyString]
		public const string ModifyAccountCaptionStr = "AccountsManagerUIStrings:ModifyAccountCaptionStr";

		[TResourceKeyString]
		public const string DeleteAccountCaptionStr = "AccountsManagerUIStrings:DeleteAccountCaptionStr";

		[TResourceKeyString]
		public const string AccountUpdateButtonStr = "AccountsManagerUIStrings:AccountUpdateButtonStr";

		[TResourceKeyString]
		public const string AccountAddButtonStr = "AccountsManagerUIStrings:AccountAddButtonStr";

		/// <summary>
		/// No two keys in this class share a value. A line copied with its old value left in place
		/// would make two constants resolve to the same key.
		/// </summary>
		[TResourceKeyString]
		public const string AccountAlreadyExistsMsgStr = "AccountsManagerUIStrings:AccountAlreadyExistsMsgStr";

		[TResourceKeyString]
		public const string AccountConnectedToLedgerEntriesStr = "AccountsManagerUIStrings:AccountConnectedToLedgerEntriesStr";

		[TResourceKeyString]
		public const string DeleteAccountStr = "AccountsManagerUIStrings:DeleteAccountStr";

		[TResourceKeyString]
		public const string AccountIdContainsInvalidCharactersMsgStr = "AccountsManagerUIStrings:AccountIdContainsInvalidCharactersMsgStr";

		[TResourceKeyString]
		public const string AccountIdHasInvalidLengthMsgStr = "AccountsManagerUIStrings:AccountIdHasInvalidLengthMsgStr";

		[TResourceKeyString]
		public const string ErrorAddingAccountStr = "AccountsManagerUIStrings:ErrorAddingAccountStr";

		[TResourceKeyString]
		public const string AccountIdFieldEmptyStr = "AccountsManagerUIStrings:AccountIdFieldEmptyStr";

		[TResourceKeyString]
		public const string AccountNameFieldEmptyStr = "AccountsManagerUIStrings:AccountNameFieldEmptyStr";

		/// <summary>
		/// From ObjectTypeIdHeaderStr to ParentObjectTypeNameHeaderStr, the HeaderStr suffix
		/// appears in both name and value, as the naming rule requires.
		/// </summary>
		[TResourceKeyString]
		public const string ObjectTypeIdHeaderStr = "AccountsManagerUIStrings:ObjectTypeIdHeaderStr";

		[TResourceKeyString]
		public const string ObjectTypeNameHeaderStr = "AccountsManagerUIStrings:ObjectTypeNameHeaderStr";

		[TResourceKeyString]
		public const string ParentObjectTypeIdHeaderStr = "AccountsManagerUIStrings:ParentObjectTypeIdHeaderStr";

		[TResourceKeyString]
		public const string ParentObjectTypeNameHeaderStr = "AccountsManagerUIStrings:ParentObjectTypeNameHeaderStr";

		[TResourceKeyString]
		public const string NoneStr = "AccountsManagerUIStrings:NoneStr";

		[TResourceKeyString]
		public const string ObjectTypeIdAlreadyExistsStr = "AccountsManagerUIStrings:ObjectTypeIdAlreadyExistsStr";

		[TResourceKeyString]
		public const string ObjectTypeIdCannotBeEmptyStr = "AccountsManagerUIStrings:ObjectTypeIdCannotBeEmptyStr";

		[TResourceKeyString]
		public const string ObjectTypeNameEmptyStr = "AccountsManagerUIStrings:ObjectTypeNameEmptyStr";

		[TResourceKeyString]
		public const string AccountingObjectsExistsStr = "AccountsManagerUIStrings:AccountingObjectsExistsStr";

		/// <summary>
		/// NoAccountingObjectTypes has no Str suffix, and its value has none either. Each value
		/// follows its constant's name, not a suffix pattern.
		/// </summary>
		[TResourceKeyString]
		public const string NoAccountingObjectTypes = "AccountsManagerUIStrings:NoAccountingObjectTypes";

		[TResourceKeyString]
		public const string ObjectIdEmptyStr = "AccountsManagerUIStrings:ObjectIdEmptyStr";

		[TResourceKeyString]
		public const string ObjectNameEmptyStr = "AccountsManagerUIStrings:ObjectNameEmptyStr";

		[TResourceKeyString]
		public const string ObjectIdExistsStr = "AccountsManagerUIStrings:ObjectIdExistsStr";

		[TResourceKeyString]
		public const string ObjectNameExistsStr = "AccountsManagerUIStrings:ObjectNameExistsStr";

		[TResourceKeyString]
		public const string DoYouWantToDeleteObjectStr = "AccountsManagerUIStrings:DoYouWantToDeleteObjectStr";

		[TResourceKeyString]
		public const string ObjectIsUsedQueryStr = "AccountsManagerUIStrings:ObjectIsUsedQueryStr";

		[TResourceKeyString]
		public const string DeleteEmptyAccountsStr = "AccountsManagerUIStrings:DeleteEmptyAccountsStr";

		[TResourceKeyString]
		public const string AccountingObjectTypeHeaderStr = "AccountsManagerUIStrings:AccountingObjectTypeHeaderStr";

		[TResourceKeyString]
		public const string AccountingObjectIdHeaderStr = "AccountsManagerUIStrings:AccountingObjectIdHeaderStr";

		[TResourceKeyString]
		public const string AccountingObjectNameHeaderStr = "AccountsManagerUIStrings:AccountingObjectNameHeaderStr";

		[TResourceKeyString]
		public const string DoYouWantToDeleteObjectTypeStr = "AccountsManagerUIStrings:DoYouWantToDeleteObjectTypeStr";

		[TResourceKeyString]
		public const string AccountingObjectTypeIsUsedAsParentStr = "AccountsManagerUIStrings:AccountingObjectTypeIsUsedAsParentStr";

		[TResourceKeyString]
		public const string JournalEntryNumberNotValidStr = "AccountsManagerUIStrings:JournalEntryNumberNotValidStr";

		[TResourceKeyString]
		public const string JournalEntryNumberEmptyStr = "AccountsManagerUIStrings:JournalEntryNumberEmptyStr";

		/// <summary>
		/// AddSerieHeaderStr, AddSeriePromptStr, AddSerieTooLongId and AddSerieExistsStr use the
		/// spelling Serie in both name and value. A lookup must use the key exactly as written.
		/// </summary>
		[TResourceKeyString]
		public const string AddSerieHeaderStr = "AccountsManagerUIStrings:AddSerieHeaderStr";

		[TResourceKeyString]
		public const string AddSeriePromptStr = "AccountsManagerUIStrings:AddSeriePromptStr";

		[TResourceKeyString]
		public const string AddSerieTooLongId = "AccountsManagerUIStrings:AddSerieTooLongId";

		[TResourceKeyString]
		public const string AddSerieExistsStr = "AccountsManagerUIStrings:AddSerieExistsStr";

		[TResourceKeyString]
		public const string DeleteSerieJournalExistsStr = "AccountsManagerUIStrings:DeleteSerieJournalExistsStr";

		[TResourceKeyString]
		public const string JournalEntryDateNotValidStr = "AccountsManagerUIStrings:JournalEntryDateNotValidStr";

		[TResourceKeyString]
		public const string JournalEntryDateInNoFinancialYear = "AccountsManagerUIStrings:JournalEntryDateInNoFinancialYear";

		[TResourceKeyString]
		public const string JournalEntryDateNotInLastFinancialYear = "AccountsManagerUIStrings:JournalEntryDateNotInLastFinancialYear";

		[TResourceKeyString]
		public const string DebitCreditDifferenceStr = "AccountsManagerUIStrings:DebitCreditDifferenceStr";

		/// <summary>
		/// AccountIsMissingStr and AccountIsMissingOnLine further down are separate keys that
		/// differ only in their final part. Each one must be reached through its own constant.
		/// </summary>
		[TResourceKeyString]
		public const string AccountIsMissingStr = "AccountsManagerUIStrings:AccountIsMissingStr";

		[TResourceKeyString]
		public const string AllJournalStr = "AccountsManagerUIStrings:AllJournalStr";

		[TResourceKeyString]
		public const string CancelJournalEntryQuestionStr = "AccountsManagerUIStrings:CancelJournalEntryQuestionStr";

		[TResourceKeyString]
		public const string CancelWholeJournalQuestionStr = "AccountsManagerUIStrings:CancelWholeJournalQuestionStr";

		[TResourceKeyString]
		public const string NoJournalEntriesExistInJournalStr = "AccountsManagerUIStrings:NoJournalEntriesExistInJournalStr";

		[TResourceKeyString]
		public const string JournalEntryCancelledStr = "AccountsManagerUIStrings:JournalEntryCancelledStr";

		/// <summary>
		/// Like AccountIsMissingStr above, this value repeats the constant name after the unit
		/// prefix. It has no Str suffix because the name has none.
		/// </summary>
		[TResourceKeyString]
		public const string AccountIsMissingOnLine = "AccountsManagerUIStrings:AccountIsMissingOnLine";

		[TResourceKeyString]
		public const string AccountNotExistsAskCreate = "AccountsManagerUIStrings:AccountNotExistsAskCreate";

		[TResourceKeyString]
		public const string AskSaveChanges = "AccountsManagerUIStrings:AskSaveChanges";

		[TResourceKeyString]
		public const string JournalEntryChangedAskSaveChanges = "AccountsManagerUIStrings:JournalEntryChangedAskSaveChanges";

		[TResourceKeyString]
		public const string JournalEntryIsEmptyCannotSaveStr = "AccountsManagerUIStrings:JournalEntryIsEmptyCannotSaveStr";

		[TResourceKeyString]
		public const string InvalidAccountInConversion = "AccountsManagerUIStrings:InvalidAccountInConversion";

		[TResourceKeyString]
		public const string InvalidAccountNameInConversion = "AccountsManagerUIStrings:InvalidAccountNameInConversion";

		[TResourceKeyString]
		public const string CancelConvertAccounts = "AccountsManagerUIStrings:CancelConvertAccounts";

		[TResourceKeyString]
		public const string NoFinancialYearsExist = "AccountsManagerUIStrings:NoFinancialYearsExist";

		/// <summary>
		/// The lowercase rpt prefix of rptConvertFromAccount, rptConvertToAccount and
		/// rptRemovedAccounts stays lowercase in each value, matching the name's case.
		/// </summary>
		[TResourceKeyString]
		public const string rptConvertFromAccount = "AccountsManagerUIStrings:rptConvertFromAccount";

		[TResourceKeyString]
		public const string rptConvertToAccount = "AccountsManagerUIStrings:rptConvertToAccount";

		[TResourceKeyString]
		public const string rptRemovedAccounts = "AccountsManagerUIStrings:rptRemovedAccounts";

		[TResourceKeyString]
		public const string AskToPrintConversionReport = "AccountsManagerUIStrings:AskToPrintConversionReport";

		[TResourceKeyString]
		public const string AccountListReportToWide = "AccountsManagerUIStrings:AccountListReportToWide";

		[TResourceKeyString]
		public const string AddObjectStr = "AccountsManagerUIStrings:AddObjectStr";

		[TResourceKeyString]
		public const string EditObjectStr = "AccountsManagerUIStrings:EditObjectStr";

		[TResourceKeyString]
		public const string AddObjectTypeStr = "AccountsManagerUIStrings:AddObjectTypeStr";

		[TResourceKeyString]
		public const string EditObjectTypeStr = "AccountsManagerUIStrings:EditObjectTypeStr";

		[TResourceKeyString]
		public const string AccountListReportOpeningBalanceStr = "AccountsManagerUIStrings:AccountListReportOpeningBalanceStr";

		[TResourceKeyString]
		public const string AccountListReportChangeStr = "AccountsManagerUIStrings:AccountListReportChangeStr";

		[TResourceKeyString]
		public const string AccountListReportAllAccounts = "AccountsManagerUIStrings:AccountListReportAllAccounts";

		[TResourceKeyString]
		public const string AccountListReportIncludeEmptyAccounts = "AccountsManagerUIStrings:AccountListReportIncludeEmptyAccounts";

		/// <summary>
		/// The JournalEntriesReport keys, from AllJournalEntries to InvalidDate, each hold their
		/// full constant name after the colon.
		/// </summary>
		[TResourceKeyString]
		public const string JournalEntriesReportAllJournalEntries = "AccountsManagerUIStrings:JournalEntriesReportAllJournalEntries";

		[TResourceKeyString]
		public const string JournalEntriesReportSeries = "AccountsManagerUIStrings:JournalEntriesReportSeries";

		[TResourceKeyString]
		public const string JournalEntriesReportNumbers = "AccountsManagerUIStrings:JournalEntriesReportNumbers";

		[TResourceKeyString]
		public const string JournalEntriesReportBetweenDates = "AccountsManagerUIStrings:JournalEntriesReportBetweenDates";

		[TResourceKeyString]
		public const string JournalEntriesReportCompressed = "AccountsManagerUIStrings:JournalEntriesReportCompressed";

		[TResourceKeyString]
		public const string JournalEntriesReportInvalidDate = "AccountsManagerUIStrings:JournalEntriesReportInvalidDate";

		/// <summary>
		/// ProfitStr and LossStr are two separate keys with separate values.
		/// </summary>
		[TResourceKeyString]
		public const string ProfitStr = "AccountsManagerUIStrings:ProfitStr";

		[TResourceKeyString]
		public const string LossStr = "AccountsManagerUIStrings:LossStr";

		[TResourceKeyString]
		public const string EmptyJournalStrError = "AccountsManagerUIStrings:EmptyJournalStrError";

		/// <summary>
		/// This is the last key in the class. A key added after it needs the same attribute and the
		/// same unit-name, colon, constant-name form.
		/// </summary>
		[TResourceKeyString]
		public const string NonNumericalJournalEntryId = "AccountsManagerUIStrings:NonNumericalJournalEntryId";

		/// <summary>
		/// Reading one of the consts above does not run this constructor, because the compiler puts
		/// the value in place. The constructor runs only when __NamespaceInitializer__ or another
		/// static member is accessed, and it initializes System first.
		/// </summary>
		static AccountsManagerUIStrings() {
			Borland.Delphi.Units.System.__NamespaceInitializer__();
			__NamespaceInitializer__();
		}
		public static void __NamespaceInitializer__() {
		}
	}
}
