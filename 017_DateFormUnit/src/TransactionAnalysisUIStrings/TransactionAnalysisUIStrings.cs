/*
 * Holds the resource keys for the transaction-analysis user-interface texts. Each constant carries
 * TResourceKeyString, and its value is the class name, a colon and the constant's own name.
 * Callers pass this class's type and a constant to LoadResString to get the text. The static
 * constructor makes the Delphi System unit class initialize first and then calls the empty
 * Initialization hook.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TransactionAnalysisUIStrings
{
	namespace Units
	{
		/// <summary>
		/// Because these are const fields, the key strings are copied into each calling assembly at
		/// compile time, so a changed value reaches callers only after they are rebuilt.
		/// </summary>
		public sealed class TransactionAnalysisUIStrings
		{
			/// <summary>
			/// Only the value reaches LoadResString, so renaming a constant while keeping its value
			/// still loads the same text.
			/// </summary>
			[TResourceKeyString]
			public const string cTaQueryManagerStorageDescription = "TransactionAnalysisUIStrings:cTaQueryManagerStorageDescription";
			[TResourceKeyString]
			public const string cCannotDeleteSystemQuery_Proceed = "TransactionAnalysisUIStrings:cCannotDeleteSystemQuery_Proceed";
			[TResourceKeyString]
			public const string cCannotDeleteOfficeQuery_Proceed = "TransactionAnalysisUIStrings:cCannotDeleteOfficeQuery_Proceed";
			[TResourceKeyString]
			public const string cCannotDeleteSystemFolder_Proceed = "TransactionAnalysisUIStrings:cCannotDeleteSystemFolder_Proceed";
			[TResourceKeyString]
			public const string cCannotDeleteOfficeFolder_Proceed = "TransactionAnalysisUIStrings:cCannotDeleteOfficeFolder_Proceed";
			[TResourceKeyString]
			public const string cMessageStrNoCharacteristicsChosen = "TransactionAnalysisUIStrings:cMessageStrNoCharacteristicsChosen";
			/// <summary>
			/// The numbered keys follow the same class-colon-name pattern. Each value must stay
			/// unique, since two constants with one value would load the same text.
			/// </summary>
			[TResourceKeyString]
			public const string cMessageStr43 = "TransactionAnalysisUIStrings:cMessageStr43";
			[TResourceKeyString]
			public const string cMessageStr44 = "TransactionAnalysisUIStrings:cMessageStr44";
			[TResourceKeyString]
			public const string cMessageStr45 = "TransactionAnalysisUIStrings:cMessageStr45";
			[TResourceKeyString]
			public const string cMessageStr46 = "TransactionAnalysisUIStrings:cMessageStr46";
			[TResourceKeyString]
			public const string cMessageStr47 = "TransactionAnalysisUIStrings:cMessageStr47";
			[TResourceKeyString]
			public const string cMessageStr48 = "TransactionAnalysisUIStrings:cMessageStr48";
			[TResourceKeyString]
			public const string cMessageStr49 = "TransactionAnalysisUIStrings:cMessageStr49";
			[TResourceKeyString]
			public const string cMessageStr50 = "TransactionAnalysisUIStrings:cMessageStr50";
			[TResourceKeyString]
			public const string cMessageStr51 = "TransactionAnalysisUIStrings:cMessageStr51";
			[TResourceKeyString]
			public const string cMessageStrErrorInAccounts = "TransactionAnalysisUIStrings:cMessageStrErrorInAccounts";
			[TResourceKeyString]
			public const string cMessageStrErrorInContraAccounts = "TransactionAnalysisUIStrings:cMessageStrErrorInContraAccounts";
			[TResourceKeyString]
			public const string cMessageStrYouHaveNotStatedAny = "TransactionAnalysisUIStrings:cMessageStrYouHaveNotStatedAny";
			[TResourceKeyString]
			public const string cMessageStr64 = "TransactionAnalysisUIStrings:cMessageStr64";
			[TResourceKeyString]
			public const string cMessageStrNumberOf = "TransactionAnalysisUIStrings:cMessageStrNumberOf";
			[TResourceKeyString]
			public const string cMessageStrPercentage = "TransactionAnalysisUIStrings:cMessageStrPercentage";
			[TResourceKeyString]
			public const string cMessageStrNegativeNotAllowed = "TransactionAnalysisUIStrings:cMessageStrNegativeNotAllowed";
			[TResourceKeyString]
			public const string cMessageStrJournal = "TransactionAnalysisUIStrings:cMessageStrJournal";
			[TResourceKeyString]
			public const string cMessageStr106 = "TransactionAnalysisUIStrings:cMessageStr106";
			[TResourceKeyString]
			public const string cMessageStr107 = "TransactionAnalysisUIStrings:cMessageStr107";
			[TResourceKeyString]
			public const string cMessageIdAccountExcludedWithoutBeeingIncluded = "TransactionAnalysisUIStrings:cMessageIdAccountExcludedWithoutBeeingIncluded";
			[TResourceKeyString]
			public const string cMessageStrAccountIncludedMultipleTimes = "TransactionAnalysisUIStrings:cMessageStrAccountIncludedMultipleTimes";
			[TResourceKeyString]
			public const string cMessageStrAccountExcludedMultipleTimes = "TransactionAnalysisUIStrings:cMessageStrAccountExcludedMultipleTimes";
			[TResourceKeyString]
			public const string cMessageStrNotAllowedCharacterInFirstPositionHasBeenChanged = "TransactionAnalysisUIStrings:cMessageStrNotAllowedCharacterInFirstPositionHasBeenChanged";
			[TResourceKeyString]
			public const string cMessageStrNotAllowedCharactersHasBeenChanged = "TransactionAnalysisUIStrings:cMessageStrNotAllowedCharactersHasBeenChanged";
			[TResourceKeyString]
			public const string cMessageStrRegularExpressionCannotBeEvaluated = "TransactionAnalysisUIStrings:cMessageStrRegularExpressionCannotBeEvaluated";
			[TResourceKeyString]
			public const string cMessageStrNewFolder = "TransactionAnalysisUIStrings:cMessageStrNewFolder";
			[TResourceKeyString]
			public const string cMessageStrSameAccountIncludedInBothLists = "TransactionAnalysisUIStrings:cMessageStrSameAccountIncludedInBothLists";
			[TResourceKeyString]
			public const string cMessageStrTooManyAccountIdsWhenAllAccountIdsMustExist = "TransactionAnalysisUIStrings:cMessageStrTooManyAccountIdsWhenAllAccountIdsMustExist";
			[TResourceKeyString]
			public const string cMessageStrNotMismatchDecidesEvaluationCheckedProbablyWrong = "TransactionAnalysisUIStrings:cMessageStrNotMismatchDecidesEvaluationCheckedProbablyWrong";
			[TResourceKeyString]
			public const string cMessageStrNotMismatchDecidesEvaluationUncheckedProbablyWrong = "TransactionAnalysisUIStrings:cMessageStrNotMismatchDecidesEvaluationUncheckedProbablyWrong";
			[TResourceKeyString]
			public const string cMessageStrQueryHasNoNameYet = "TransactionAnalysisUIStrings:cMessageStrQueryHasNoNameYet";
			[TResourceKeyString]
			public const string cMessageStrMustGiveAQueryName = "TransactionAnalysisUIStrings:cMessageStrMustGiveAQueryName";
			/// <summary>
			/// Loaded by the folder dialog's OKButtonClick and shown through ErrMsg as error 1001
			/// when the trimmed folder name is empty.
			/// </summary>
			[TResourceKeyString]
			public const string cMessageStrMustGiveAFolderName = "TransactionAnalysisUIStrings:cMessageStrMustGiveAFolderName";
			[TResourceKeyString]
			public const string cMessageStrBothForNewAndOldChartOfAccountsType = "TransactionAnalysisUIStrings:cMessageStrBothForNewAndOldChartOfAccountsType";
			[TResourceKeyString]
			public const string cMessageStrNeitherForNewNorOldChartOfAccountsType = "TransactionAnalysisUIStrings:cMessageStrNeitherForNewNorOldChartOfAccountsType";
			[TResourceKeyString]
			public const string cMessageStrOnlyForNewChartOfAccountsType = "TransactionAnalysisUIStrings:cMessageStrOnlyForNewChartOfAccountsType";
			[TResourceKeyString]
			public const string cMessageStrOnlyForOldChartOfAccountsType = "TransactionAnalysisUIStrings:cMessageStrOnlyForOldChartOfAccountsType";
			[TResourceKeyString]
			public const string cMessageStrQueryDoesNotWorkForAnyChartOfAccountsType = "TransactionAnalysisUIStrings:cMessageStrQueryDoesNotWorkForAnyChartOfAccountsType";
			/// <summary>
			/// The folder dialog splits this text into lines and uses only the second line (index
			/// 1) as the noun in its Before and After captions. Its resource text therefore needs
			/// at least two lines, and the same holds for cMessageStrQuery below.
			/// </summary>
			[TResourceKeyString]
			public const string cMessageStrFolder = "TransactionAnalysisUIStrings:cMessageStrFolder";
			[TResourceKeyString]
			public const string cMessageStrQuery = "TransactionAnalysisUIStrings:cMessageStrQuery";
			/// <summary>
			/// Used as a Format template with one argument, the noun taken from cMessageStrFolder
			/// or cMessageStrQuery. A template asking for more than one argument makes Format
			/// raise, and the same applies to cMessageStrAfterMarkedPlace.
			/// </summary>
			[TResourceKeyString]
			public const string cMessageStrBeforeMarkedPlace = "TransactionAnalysisUIStrings:cMessageStrBeforeMarkedPlace";
			[TResourceKeyString]
			public const string cMessageStrAfterMarkedPlace = "TransactionAnalysisUIStrings:cMessageStrAfterMarkedPlace";
			[TResourceKeyString]
			public const string cMessageStrRename = "TransactionAnalysisUIStrings:cMessageStrRename";
			[TResourceKeyString]
			public const string cMessageStrMaybeErrorInAccounts = "TransactionAnalysisUIStrings:cMessageStrMaybeErrorInAccounts";
			[TResourceKeyString]
			public const string cMessageStrMaybeErrorInContraAccounts = "TransactionAnalysisUIStrings:cMessageStrMaybeErrorInContraAccounts";
			[TResourceKeyString]
			public const string cMessageStrSameAccountsForNewAndOldChartOfAccountsType = "TransactionAnalysisUIStrings:cMessageStrSameAccountsForNewAndOldChartOfAccountsType";
			[TResourceKeyString]
			public const string cMessageStrMaybeErrorInAccountsOrContraAccounts = "TransactionAnalysisUIStrings:cMessageStrMaybeErrorInAccountsOrContraAccounts";
			[TResourceKeyString]
			public const string cMessageStrOfficeFileIsLocked = "TransactionAnalysisUIStrings:cMessageStrOfficeFileIsLocked";
			[TResourceKeyString]
			public const string cMessageStrOfficeQueriesChanged = "TransactionAnalysisUIStrings:cMessageStrOfficeQueriesChanged";
			[TResourceKeyString]
			public const string cMessageStrSaveofficeQuery = "TransactionAnalysisUIStrings:cMessageStrSaveofficeQuery";
			[TResourceKeyString]
			public const string cMessageStrChangeNameOnTheQuery = "TransactionAnalysisUIStrings:cMessageStrChangeNameOnTheQuery";
			[TResourceKeyString]
			public const string cMessageStrMsg235 = "TransactionAnalysisUIStrings:cMessageStrMsg235";
			[TResourceKeyString]
			public const string cMessageStrDefaultNameOfNewQuery = "TransactionAnalysisUIStrings:cMessageStrDefaultNameOfNewQuery";
			[TResourceKeyString]
			public const string cMessageStrYouMustSelectWhereTheQueryShoudBeSaved = "TransactionAnalysisUIStrings:cMessageStrYouMustSelectWhereTheQueryShoudBeSaved";
			[TResourceKeyString]
			public const string cMessageStrDoYouWantToSaveQuery = "TransactionAnalysisUIStrings:cMessageStrDoYouWantToSaveQuery";
			[TResourceKeyString]
			public const string cMessageStrOfficeQueriesFileIsLocked_RemoveLock = "TransactionAnalysisUIStrings:cMessageStrOfficeQueriesFileIsLocked_RemoveLock";
			[TResourceKeyString]
			public const string cMessageStrOfficeQueriesFileIsLocked = "TransactionAnalysisUIStrings:cMessageStrOfficeQueriesFileIsLocked";
			[TResourceKeyString]
			public const string cMessageStrAddFolder = "TransactionAnalysisUIStrings:cMessageStrAddFolder";
			[TResourceKeyString]
			public const string cMessageStrAreYouSureYouWantToEmptyAllExpressions = "TransactionAnalysisUIStrings:cMessageStrAreYouSureYouWantToEmptyAllExpressions";
			/// <summary>
			/// RunClassConstructor on this type while its own static constructor is already running
			/// does not start it again. The call on the System unit type makes sure that unit is
			/// initialized before Initialization runs.
			/// </summary>
			static TransactionAnalysisUIStrings()
			{
				RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisUIStrings).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				Initialization();
			}
			/// <summary>
			/// The static constructor calls this last, and it does nothing.
			/// </summary>
			public static void Initialization()
			{
			}
		}
	}
}
