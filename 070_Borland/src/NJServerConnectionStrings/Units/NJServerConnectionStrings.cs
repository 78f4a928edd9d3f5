/*
 * Defines a flat set of string keys as public constants, each tagged TResourceKeyString. Each
 * value is the class name, a colon and then the constant's own identifier, not any display text.
 * Callers refer to a constant and the compiler copies its key into their code, so reading a key
 * never touches this class at run time. The static constructor, which runs the System unit
 * initializer and then FinalizeSection, is therefore reached only through a call such as
 * FinalizeSection, never through use of the keys.
 */
using Borland.Delphi;
namespace NJServerConnectionStrings.Units
{
	public sealed class NJServerConnectionStrings
	{
		/// <summary>
		/// Worked example of the key form: the prefix NJServerConnectionStrings: is 26 characters
		/// long, so the identifier TransferDataBasicInfoStr starts at index 26. Since no identifier
		/// contains a colon, splitting at the first colon always yields the class name and the
		/// constant name.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string TransferDataBasicInfoStr = @"NJServerConnectionStrings:TransferDataBasicInfoStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string TransferDataContactInfoStr = @"NJServerConnectionStrings:TransferDataContactInfoStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string TransferDataFiscalInfoStr = @"NJServerConnectionStrings:TransferDataFiscalInfoStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string TransferDataBusinessInfoStr = @"NJServerConnectionStrings:TransferDataBusinessInfoStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string TransferDataPersonInfoStr = @"NJServerConnectionStrings:TransferDataPersonInfoStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string TransferDataAuditInfoStr = @"NJServerConnectionStrings:TransferDataAuditInfoStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string TransferDataGroupInfoStr = @"NJServerConnectionStrings:TransferDataGroupInfoStr";
		
		/// <summary>
		/// Because these are public const fields, their values are copied into every referencing
		/// assembly when that assembly is compiled. Editing a key here reaches another assembly
		/// only after it is rebuilt, and until then it keeps the old text.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string RuleCreateNewClientStr = @"NJServerConnectionStrings:RuleCreateNewClientStr";
		
		/// <summary>
		/// The key repeats the identifier letter for letter, Cliten included, so renaming the
		/// constant without editing its key would break the rule that the text after the colon
		/// equals the name.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string RuleConnectToClitenStr = @"NJServerConnectionStrings:RuleConnectToClitenStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string RuleAddIncompleteStr = @"NJServerConnectionStrings:RuleAddIncompleteStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string RuleUpdateExistingStr = @"NJServerConnectionStrings:RuleUpdateExistingStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string RuleOrgNoDiffereAddNewClientStr = @"NJServerConnectionStrings:RuleOrgNoDiffereAddNewClientStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string RuleWantQuestionsStr = @"NJServerConnectionStrings:RuleWantQuestionsStr";
		
		/// <summary>
		/// Key uniqueness follows from the form: C# allows only one member per name in a class, so
		/// as long as each key ends in its own identifier, no two keys can be equal.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string DirectoryDoNotExistStr = @"NJServerConnectionStrings:DirectoryDoNotExistStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string DirectoryCreateErrorStr = @"NJServerConnectionStrings:DirectoryCreateErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string LogFileExtensionErrorStr = @"NJServerConnectionStrings:LogFileExtensionErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string FileImportTitleAndTimeStr = @"NJServerConnectionStrings:FileImportTitleAndTimeStr";
		
		/// <summary>
		/// Despite the name, the value is a key like the others, not a date or time pattern. Passed
		/// straight to a DateTime format call, letters such as m and t would be read as format
		/// specifiers.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string DateTimeFormat = @"NJServerConnectionStrings:DateTimeFormat";
		
		[Borland.Delphi.TResourceKeyString]
		public const string LogNothingToPrintInReportStr = @"NJServerConnectionStrings:LogNothingToPrintInReportStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ReadFileListAgainStr = @"NJServerConnectionStrings:ReadFileListAgainStr";
		
		/// <summary>
		/// String equality on keys is ordinal and case-sensitive, so a copy of this key that
		/// differs only in letter case does not match it.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string TransferAbortedByUserStr = @"NJServerConnectionStrings:TransferAbortedByUserStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string FileTransferErrorStr = @"NJServerConnectionStrings:FileTransferErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string FileCopyErrorStr = @"NJServerConnectionStrings:FileCopyErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string NoErrorReportedStr = @"NJServerConnectionStrings:NoErrorReportedStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string StopButtonStr = @"NJServerConnectionStrings:StopButtonStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string AddAsNewClientStr = @"NJServerConnectionStrings:AddAsNewClientStr";
		
		/// <summary>
		/// An identifier need not end in Str to get the same key form. AddRolePersonAborted,
		/// AskTryConnectToBureauQuestion, KlientDatabaseOpenException and
		/// BureauSavePdfFileDialogCaption are keyed exactly like the rest.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string AddRolePersonAborted = @"NJServerConnectionStrings:AddRolePersonAborted";
		
		[Borland.Delphi.TResourceKeyString]
		public const string GeneralImportErrorStr = @"NJServerConnectionStrings:GeneralImportErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string SaveClientErrorStr = @"NJServerConnectionStrings:SaveClientErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string NoFilesFoundErrorStr = @"NJServerConnectionStrings:NoFilesFoundErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ReadFileValidateErrorStr = @"NJServerConnectionStrings:ReadFileValidateErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ReadFileErrorStr = @"NJServerConnectionStrings:ReadFileErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string LookInLogStr = @"NJServerConnectionStrings:LookInLogStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string FilePeriodErrorStr = @"NJServerConnectionStrings:FilePeriodErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string OldFilePeriodErrorStr = @"NJServerConnectionStrings:OldFilePeriodErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ExistsMismatchingFiscalYearErrorStr = @"NJServerConnectionStrings:ExistsMismatchingFiscalYearErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ExistsNoMatchingFiscalYearErrorStr = @"NJServerConnectionStrings:ExistsNoMatchingFiscalYearErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string RoleTypeOwnerNotHandledErrorStr = @"NJServerConnectionStrings:RoleTypeOwnerNotHandledErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string RoleTypeLikvidatorNotHandledErrorStr = @"NJServerConnectionStrings:RoleTypeLikvidatorNotHandledErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ClientTypeKommanditbolagNotHandledErrorStr = @"NJServerConnectionStrings:ClientTypeKommanditbolagNotHandledErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string IncompatibleClientTypesErrorStr = @"NJServerConnectionStrings:IncompatibleClientTypesErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string MissingClientSsnOrNameErrorStr = @"NJServerConnectionStrings:MissingClientSsnOrNameErrorStr";
		
		/// <summary>
		/// Because the values are compile-time constants, any key can serve as a case label in a
		/// switch over key strings or as an attribute argument, which a static readonly field could
		/// not.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string InvalidEmailAddressWarningStr = @"NJServerConnectionStrings:InvalidEmailAddressWarningStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string RemoveCheckedOutInfoWarningStr = @"NJServerConnectionStrings:RemoveCheckedOutInfoWarningStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string MissingClientNrWarningStr = @"NJServerConnectionStrings:MissingClientNrWarningStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string MissingRowRolePersonSsnWarningStr = @"NJServerConnectionStrings:MissingRowRolePersonSsnWarningStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string MissingRolePersonSsnWarningStr = @"NJServerConnectionStrings:MissingRolePersonSsnWarningStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string MissingFirstOrLastNameWarningStr = @"NJServerConnectionStrings:MissingFirstOrLastNameWarningStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ClientDuplicateWarningStr = @"NJServerConnectionStrings:ClientDuplicateWarningStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string UnknownFiscalYearLengthWarningStr = @"NJServerConnectionStrings:UnknownFiscalYearLengthWarningStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string MissingDataStr = @"NJServerConnectionStrings:MissingDataStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string EmptyClientNumberStr = @"NJServerConnectionStrings:EmptyClientNumberStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string FileNameCopyStr = @"NJServerConnectionStrings:FileNameCopyStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string YearDocumentsFolderStr = @"NJServerConnectionStrings:YearDocumentsFolderStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string WizardAbortButtonStr = @"NJServerConnectionStrings:WizardAbortButtonStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string WizardCloseButtonStr = @"NJServerConnectionStrings:WizardCloseButtonStr";
		
		/// <summary>
		/// Declaration order carries no meaning: each constant stands alone, so keys can be moved
		/// or added anywhere in the class without changing any existing value.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string WizardReadingFilesStr = @"NJServerConnectionStrings:WizardReadingFilesStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string WizardValidatingFilesStr = @"NJServerConnectionStrings:WizardValidatingFilesStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string WizardImportingFilesStr = @"NJServerConnectionStrings:WizardImportingFilesStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string WizardDuplicateFilesStr = @"NJServerConnectionStrings:WizardDuplicateFilesStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string WizardOlderFYFilesStr = @"NJServerConnectionStrings:WizardOlderFYFilesStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string SavePersonWarningStr = @"NJServerConnectionStrings:SavePersonWarningStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string UnknownExceptionInFileImportErrorStr = @"NJServerConnectionStrings:UnknownExceptionInFileImportErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string UpdateFolderOptionErrorStr = @"NJServerConnectionStrings:UpdateFolderOptionErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string CreateFolderErrorStr = @"NJServerConnectionStrings:CreateFolderErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string FileImportFromBureauFolderErrorStr = @"NJServerConnectionStrings:FileImportFromBureauFolderErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string PrepareNewFileErrorStr = @"NJServerConnectionStrings:PrepareNewFileErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string FileMovedStr = @"NJServerConnectionStrings:FileMovedStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string FileCopiedStr = @"NJServerConnectionStrings:FileCopiedStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string FileImportTitleStr = @"NJServerConnectionStrings:FileImportTitleStr";
		
		/// <summary>
		/// The @ prefix makes each literal verbatim, which changes nothing here because none of
		/// these values contains a backslash or quote. A backslash added to a key would stay as
		/// written rather than start an escape.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string FileImportApplicationNameDefaultStr = @"NJServerConnectionStrings:FileImportApplicationNameDefaultStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string FileImportLogFileNameStr = @"NJServerConnectionStrings:FileImportLogFileNameStr";
		
		/// <summary>
		/// Key length grows with the identifier: the 26 prefix characters plus the 18 of
		/// InitBureauErrorStr give a key of 44 characters.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string InitBureauErrorStr = @"NJServerConnectionStrings:InitBureauErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ReinitBureauInfoStr = @"NJServerConnectionStrings:ReinitBureauInfoStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string FunctionalityNotAvailableErrorStr = @"NJServerConnectionStrings:FunctionalityNotAvailableErrorStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string InvalidBureauFileNameStr = @"NJServerConnectionStrings:InvalidBureauFileNameStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string AskTryConnectToBureauQuestion = @"NJServerConnectionStrings:AskTryConnectToBureauQuestion";
		
		[Borland.Delphi.TResourceKeyString]
		public const string KlientDatabaseNotFoundStr = @"NJServerConnectionStrings:KlientDatabaseNotFoundStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string KlientDatabaseOpenException = @"NJServerConnectionStrings:KlientDatabaseOpenException";
		
		/// <summary>
		/// The key keeps the identifier's spelling Oueary as written, so a text search for this key
		/// must use that spelling.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string KlientDatabaseOueryResponsibleList = @"NJServerConnectionStrings:KlientDatabaseOueryResponsibleList";
		
		/// <summary>
		/// Each of the eleven keys from here through EndTimeTitleStr is a fixed literal with no
		/// placeholder such as {0}, so the key text holds no slot for a count, time or path.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string ImportResultTitleStr = @"NJServerConnectionStrings:ImportResultTitleStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string TotalFilesTitleStr = @"NJServerConnectionStrings:TotalFilesTitleStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string SucceededFilesTitleStr = @"NJServerConnectionStrings:SucceededFilesTitleStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string SucceededOlderFYFilesTitleStr = @"NJServerConnectionStrings:SucceededOlderFYFilesTitleStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string FailedFilesTitleStr = @"NJServerConnectionStrings:FailedFilesTitleStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string NumberOfStr = @"NJServerConnectionStrings:NumberOfStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string FilePathTitleStr = @"NJServerConnectionStrings:FilePathTitleStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string FiscalYearLimitTitleStr = @"NJServerConnectionStrings:FiscalYearLimitTitleStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string NoFiscalYearLimitStr = @"NJServerConnectionStrings:NoFiscalYearLimitStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string StartTimeTitleStr = @"NJServerConnectionStrings:StartTimeTitleStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string EndTimeTitleStr = @"NJServerConnectionStrings:EndTimeTitleStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string PasswordDlgCaptionStr = @"NJServerConnectionStrings:PasswordDlgCaptionStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string PasswordDlgLabelStr = @"NJServerConnectionStrings:PasswordDlgLabelStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string InvalidUserNameOrPasswordStr = @"NJServerConnectionStrings:InvalidUserNameOrPasswordStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string InvalidServerVersionStr = @"NJServerConnectionStrings:InvalidServerVersionStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string InvalidServerVersionInfoStr = @"NJServerConnectionStrings:InvalidServerVersionInfoStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string BureauSavePdfFileDialogCaption = @"NJServerConnectionStrings:BureauSavePdfFileDialogCaption";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ConnectNetworkFailedFormCaptionStr = @"NJServerConnectionStrings:ConnectNetworkFailedFormCaptionStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ConnectNetworkFailedFormLabelStr = @"NJServerConnectionStrings:ConnectNetworkFailedFormLabelStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ConnectNetworkFailedFormConnectStr = @"NJServerConnectionStrings:ConnectNetworkFailedFormConnectStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ConnectNetworkFailedFormDisconnectStr = @"NJServerConnectionStrings:ConnectNetworkFailedFormDisconnectStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ShowPersonsFormCaptionStr = @"NJServerConnectionStrings:ShowPersonsFormCaptionStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ShowPersonsFormJuridicalPersonStr = @"NJServerConnectionStrings:ShowPersonsFormJuridicalPersonStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ShowPersonsFormNaturalPersonDescStr = @"NJServerConnectionStrings:ShowPersonsFormNaturalPersonDescStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string ShowPersonsFormNaturalPersonStr = @"NJServerConnectionStrings:ShowPersonsFormNaturalPersonStr";
		
		/// <summary>
		/// These six keys pair Klient and Bureau names over three suffixes: plain, ComServer and
		/// DB.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string NJKlientStr = @"NJServerConnectionStrings:NJKlientStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string NJBureauStr = @"NJServerConnectionStrings:NJBureauStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string NJKlientComServerStr = @"NJServerConnectionStrings:NJKlientComServerStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string NJBureauComServerStr = @"NJServerConnectionStrings:NJBureauComServerStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string NJKlientDBStr = @"NJServerConnectionStrings:NJKlientDBStr";
		
		[Borland.Delphi.TResourceKeyString]
		public const string NJBureauDBStr = @"NJServerConnectionStrings:NJBureauDBStr";
		
		/// <summary>
		/// The first RunClassConstructor targets this same type, whose initializer is already in
		/// progress on this thread, so it returns at once and only the System unit's initializer
		/// does any work.
		/// </summary>
		static NJServerConnectionStrings()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NJServerConnectionStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			FinalizeSection();
		}
		
		/// <summary>
		/// The first outside call triggers the static constructor, which itself calls
		/// FinalizeSection. On that first call the body therefore runs twice, one call nested in
		/// the other, and on later calls it runs once.
		/// </summary>
		public static void FinalizeSection()
		{
		}
	}
}
