/*
 * Declares resource keys for transaction analysis messages and labels, each a string constant
 * marked TResourceKeyString whose value joins the class name, a colon and the constant's own name.
 * The class holds no state beyond these constants. Its static constructor runs the class
 * constructor of the Delphi System unit and then calls an empty InitializeUnit. Callers read the
 * constants directly, and because C# inlines const values at compile time, a changed key only
 * takes effect in assemblies rebuilt against it.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Vcl;
namespace TransactionAnalysisStrings
{
namespace Units
{
#region TransactionAnalysisStrings
/// <summary>
/// Sealed, with no instance fields or instance methods; every member declared here is a constant or
/// static.
/// </summary>
public sealed class TransactionAnalysisStrings
{
	/// <summary>
	/// Runs once per application domain, before the first static member access; reading a const
	/// field does not trigger it, since the compiler inlines the value.
	/// </summary>
	static TransactionAnalysisStrings()
	{
		RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisStrings).TypeHandle);
		// The System unit's static state is set up first, before InitializeUnit is called; unlike
		// the query constants unit, no Windows unit is initialized here.
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		// InitializeUnit has an empty body, so the call adds no work; code put there would run
		// after the System unit is initialized.
		InitializeUnit();
	}
	/// <summary>
	/// Each key's text after the colon repeats the constant's name exactly, e.g.
	/// cAccountInSingularAsText yields "TransactionAnalysisStrings:cAccountInSingularAsText";
	/// keeping that pattern when adding or renaming a constant keeps every key distinct, since no
	/// two constants in one class may share a name.
	/// </summary>
	[TResourceKeyString()]
	public const string cAccountInSingularAsText = "TransactionAnalysisStrings:cAccountInSingularAsText";
	/// <summary>
	/// Plural partner of the key above; the class only holds keys, so choosing between the singular
	/// and plural forms is left to callers.
	/// </summary>
	[TResourceKeyString()]
	public const string cAccountsInPluralAsText = "TransactionAnalysisStrings:cAccountsInPluralAsText";
	[TResourceKeyString()]
	public const string cForASecondLedgerEntryAsText = "TransactionAnalysisStrings:cForASecondLedgerEntryAsText";
	[TResourceKeyString()]
	public const string cIsInUseNowAsText = "TransactionAnalysisStrings:cIsInUseNowAsText";
	/// <summary>
	/// cPeriodDoesNotExistText and cOverMonthBorderAsText share the Text and AsText suffix style of
	/// the first keys rather than the cMessageStr prefix, but their values follow the same rule.
	/// </summary>
	[TResourceKeyString()]
	public const string cPeriodDoesNotExistText = "TransactionAnalysisStrings:cPeriodDoesNotExistText";
	[TResourceKeyString()]
	public const string cOverMonthBorderAsText = "TransactionAnalysisStrings:cOverMonthBorderAsText";
	/// <summary>
	/// Keys named cMessageStr plus a number carry no description in their name; the numbers are not
	/// consecutive, so a number gives no position or count, and the wording has to be found where
	/// the key is resolved.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageStr36 = "TransactionAnalysisStrings:cMessageStr36";
	[TResourceKeyString()]
	public const string cMessageStr54 = "TransactionAnalysisStrings:cMessageStr54";
	[TResourceKeyString()]
	public const string cMessageStr55 = "TransactionAnalysisStrings:cMessageStr55";
	[TResourceKeyString()]
	public const string cMessageStr56 = "TransactionAnalysisStrings:cMessageStr56";
	[TResourceKeyString()]
	public const string cMessageStr57 = "TransactionAnalysisStrings:cMessageStr57";
	[TResourceKeyString()]
	public const string cMessageStr58 = "TransactionAnalysisStrings:cMessageStr58";
	[TResourceKeyString()]
	public const string cMessageStr59 = "TransactionAnalysisStrings:cMessageStr59";
	[TResourceKeyString()]
	public const string cMessageStr60 = "TransactionAnalysisStrings:cMessageStr60";
	[TResourceKeyString()]
	public const string cMessageStr61 = "TransactionAnalysisStrings:cMessageStr61";
	[TResourceKeyString()]
	public const string cMessageStr62 = "TransactionAnalysisStrings:cMessageStr62";
	[TResourceKeyString()]
	public const string cMessageStr63 = "TransactionAnalysisStrings:cMessageStr63";
	/// <summary>
	/// Date, day number and period keys sit together here, between numbered keys; their order has
	/// no effect on the values, because each const stands alone.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageStrDate = "TransactionAnalysisStrings:cMessageStrDate";
	[TResourceKeyString()]
	public const string cMessageStrDayNumber = "TransactionAnalysisStrings:cMessageStrDayNumber";
	[TResourceKeyString()]
	public const string cMessageStrPeriod = "TransactionAnalysisStrings:cMessageStrPeriod";
	[TResourceKeyString()]
	public const string cMessageStr68 = "TransactionAnalysisStrings:cMessageStr68";
	[TResourceKeyString()]
	public const string cMessageStr69 = "TransactionAnalysisStrings:cMessageStr69";
	[TResourceKeyString()]
	public const string cMessageStr70 = "TransactionAnalysisStrings:cMessageStr70";
	[TResourceKeyString()]
	public const string cMessageStr71 = "TransactionAnalysisStrings:cMessageStr71";
	[TResourceKeyString()]
	public const string cMessageStr72 = "TransactionAnalysisStrings:cMessageStr72";
	[TResourceKeyString()]
	public const string cMessageStr73 = "TransactionAnalysisStrings:cMessageStr73";
	[TResourceKeyString()]
	public const string cMessageStr74 = "TransactionAnalysisStrings:cMessageStr74";
	[TResourceKeyString()]
	public const string cMessageStr75 = "TransactionAnalysisStrings:cMessageStr75";
	[TResourceKeyString()]
	public const string cMessageStr76 = "TransactionAnalysisStrings:cMessageStr76";
	[TResourceKeyString()]
	public const string cMessageStrAmount = "TransactionAnalysisStrings:cMessageStrAmount";
	[TResourceKeyString()]
	public const string cMessageStr78 = "TransactionAnalysisStrings:cMessageStr78";
	[TResourceKeyString()]
	public const string cMessageStr79 = "TransactionAnalysisStrings:cMessageStr79";
	/// <summary>
	/// Journal entry id, text and journal id keys follow; like every key here, the value is the
	/// identifier itself, not wording.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageStrJournalEntryId = "TransactionAnalysisStrings:cMessageStrJournalEntryId";
	[TResourceKeyString()]
	public const string cMessageStrText = "TransactionAnalysisStrings:cMessageStrText";
	[TResourceKeyString()]
	public const string cMessageStrJournalId = "TransactionAnalysisStrings:cMessageStrJournalId";
	/// <summary>
	/// The ThatIsItIsMissing and ThatIsItExists keys form an opposite pair, as do the
	/// ShallBeFulfilled and ShallNotBeFulfilled keys further down.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageStrThatIsItIsMissing = "TransactionAnalysisStrings:cMessageStrThatIsItIsMissing";
	[TResourceKeyString()]
	public const string cMessageStrThatIsItExists = "TransactionAnalysisStrings:cMessageStrThatIsItExists";
	[TResourceKeyString()]
	public const string cMessageStr90 = "TransactionAnalysisStrings:cMessageStr90";
	[TResourceKeyString()]
	public const string cMessageStr91 = "TransactionAnalysisStrings:cMessageStr91";
	[TResourceKeyString()]
	public const string cMessageStr92 = "TransactionAnalysisStrings:cMessageStr92";
	[TResourceKeyString()]
	public const string cMessageStr93 = "TransactionAnalysisStrings:cMessageStr93";
	[TResourceKeyString()]
	public const string cMessageStr99 = "TransactionAnalysisStrings:cMessageStr99";
	[TResourceKeyString()]
	public const string cMessageStr100 = "TransactionAnalysisStrings:cMessageStr100";
	[TResourceKeyString()]
	public const string cMessageStr113 = "TransactionAnalysisStrings:cMessageStr113";
	[TResourceKeyString()]
	public const string cMessageStr114 = "TransactionAnalysisStrings:cMessageStr114";
	[TResourceKeyString()]
	public const string cMessageStr115 = "TransactionAnalysisStrings:cMessageStr115";
	[TResourceKeyString()]
	public const string cMessageStr116 = "TransactionAnalysisStrings:cMessageStr116";
	[TResourceKeyString()]
	public const string cMessageStr117 = "TransactionAnalysisStrings:cMessageStr117";
	[TResourceKeyString()]
	public const string cMessageStr118 = "TransactionAnalysisStrings:cMessageStr118";
	[TResourceKeyString()]
	public const string cMessageStr122 = "TransactionAnalysisStrings:cMessageStr122";
	[TResourceKeyString()]
	public const string cMessageStr123 = "TransactionAnalysisStrings:cMessageStr123";
	[TResourceKeyString()]
	public const string cMessageStr124 = "TransactionAnalysisStrings:cMessageStr124";
	[TResourceKeyString()]
	public const string cMessageStr125 = "TransactionAnalysisStrings:cMessageStr125";
	[TResourceKeyString()]
	public const string cMessageStr128 = "TransactionAnalysisStrings:cMessageStr128";
	[TResourceKeyString()]
	public const string cMessageStr130 = "TransactionAnalysisStrings:cMessageStr130";
	[TResourceKeyString()]
	public const string cMessageStr141 = "TransactionAnalysisStrings:cMessageStr141";
	/// <summary>
	/// The only key here with an underscore in its name; the suffix still copies the name character
	/// for character, underscore included.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageDoubleBookkeepingCondition_TooLargeJournalEntries = "TransactionAnalysisStrings:cMessageDoubleBookkeepingCondition_TooLargeJournalEntries";
	[TResourceKeyString()]
	public const string cMessageStr146 = "TransactionAnalysisStrings:cMessageStr146";
	[TResourceKeyString()]
	public const string cMessageStr149 = "TransactionAnalysisStrings:cMessageStr149";
	[TResourceKeyString()]
	public const string cMessageStr150 = "TransactionAnalysisStrings:cMessageStr150";
	[TResourceKeyString()]
	public const string cMessageStr151 = "TransactionAnalysisStrings:cMessageStr151";
	[TResourceKeyString()]
	public const string cMessageStr152 = "TransactionAnalysisStrings:cMessageStr152";
	[TResourceKeyString()]
	public const string cMessageStr164 = "TransactionAnalysisStrings:cMessageStr164";
	/// <summary>
	/// cMessageStrMissingDate and cMessageStrDate are separate entries; each needs its own resolved
	/// text wherever these keys are looked up.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageStrMissingDate = "TransactionAnalysisStrings:cMessageStrMissingDate";
	[TResourceKeyString()]
	public const string cMessageStrNameOfNewChartOfAccountsType = "TransactionAnalysisStrings:cMessageStrNameOfNewChartOfAccountsType";
	[TResourceKeyString()]
	public const string cMessageStrNameOfOldChartOfAccountsType = "TransactionAnalysisStrings:cMessageStrNameOfOldChartOfAccountsType";
	/// <summary>
	/// Keys from here on mix descriptive names with numbers in the 209 to 218 range; renaming one
	/// changes its value, so any stored copy of the old key would no longer match.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageStrExecutingAndNoSieFileHasBeenRead = "TransactionAnalysisStrings:cMessageStrExecutingAndNoSieFileHasBeenRead";
	[TResourceKeyString()]
	public const string cMessageStrNumberOfJournalEntries = "TransactionAnalysisStrings:cMessageStrNumberOfJournalEntries";
	[TResourceKeyString()]
	public const string cMessageStr209 = "TransactionAnalysisStrings:cMessageStr209";
	/// <summary>
	/// cMessageIdCreatingReport breaks the cMessageStr prefix used by its neighbours, yet its value
	/// follows the same class name, colon, name rule.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageIdCreatingReport = "TransactionAnalysisStrings:cMessageIdCreatingReport";
	[TResourceKeyString()]
	public const string cMessageStr211 = "TransactionAnalysisStrings:cMessageStr211";
	[TResourceKeyString()]
	public const string cMessageStr212 = "TransactionAnalysisStrings:cMessageStr212";
	[TResourceKeyString()]
	public const string cMessageStr213 = "TransactionAnalysisStrings:cMessageStr213";
	[TResourceKeyString()]
	public const string cMessageStr214 = "TransactionAnalysisStrings:cMessageStr214";
	[TResourceKeyString()]
	public const string cMessageStr215 = "TransactionAnalysisStrings:cMessageStr215";
	[TResourceKeyString()]
	public const string cMessageStr216 = "TransactionAnalysisStrings:cMessageStr216";
	[TResourceKeyString()]
	public const string cMessageStr217 = "TransactionAnalysisStrings:cMessageStr217";
	[TResourceKeyString()]
	public const string cMessageStr218 = "TransactionAnalysisStrings:cMessageStr218";
	[TResourceKeyString()]
	public const string cMessageStr237 = "TransactionAnalysisStrings:cMessageStr237";
	[TResourceKeyString()]
	public const string cMessageStr238 = "TransactionAnalysisStrings:cMessageStr238";
	[TResourceKeyString()]
	public const string cMessageStr239 = "TransactionAnalysisStrings:cMessageStr239";
	[TResourceKeyString()]
	public const string cMessageStr240 = "TransactionAnalysisStrings:cMessageStr240";
	/// <summary>
	/// Three keys about where queries and folders may not be added; the rules themselves are not
	/// enforced by this class, which holds keys only.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageStrCannotAddQueriesOrFoldersUnderQueries = "TransactionAnalysisStrings:cMessageStrCannotAddQueriesOrFoldersUnderQueries";
	[TResourceKeyString()]
	public const string cMessageStrCannotAddCompanyQueriesInTheCompanyQueryFolder = "TransactionAnalysisStrings:cMessageStrCannotAddCompanyQueriesInTheCompanyQueryFolder";
	[TResourceKeyString()]
	public const string cMessageStrCannotAddFoldersInTheCompanyQueryFolder = "TransactionAnalysisStrings:cMessageStrCannotAddFoldersInTheCompanyQueryFolder";
	/// <summary>
	/// cMessageStrAllJournalEntries and cMessageStrAllAccounts are a matched pair for journal
	/// entries and accounts, like the number-of keys for the same two things.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageStrAllJournalEntries = "TransactionAnalysisStrings:cMessageStrAllJournalEntries";
	[TResourceKeyString()]
	public const string cMessageStrAllAccounts = "TransactionAnalysisStrings:cMessageStrAllAccounts";
	/// <summary>
	/// Singular forms of the second ledger entry fulfilled and not fulfilled keys; the matching
	/// plural forms appear further down near cMessageStrNumberOfAccounts.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageStrSecondLedgerEntryExpressionsShallBeFulfilledSingular = "TransactionAnalysisStrings:cMessageStrSecondLedgerEntryExpressionsShallBeFulfilledSingular";
	[TResourceKeyString()]
	public const string cMessageStrSecondLedgerEntryExpressionsShallNotBeFulfilledSingular = "TransactionAnalysisStrings:cMessageStrSecondLedgerEntryExpressionsShallNotBeFulfilledSingular";
	[TResourceKeyString()]
	public const string cMessageStrReportText = "TransactionAnalysisStrings:cMessageStrReportText";
	[TResourceKeyString()]
	public const string cMessageStr259 = "TransactionAnalysisStrings:cMessageStr259";
	[TResourceKeyString()]
	public const string cMessageStr260 = "TransactionAnalysisStrings:cMessageStr260";
	[TResourceKeyString()]
	public const string cMessageStr261 = "TransactionAnalysisStrings:cMessageStr261";
	[TResourceKeyString()]
	public const string cMessageStr262 = "TransactionAnalysisStrings:cMessageStr262";
	[TResourceKeyString()]
	public const string cMessageStr263 = "TransactionAnalysisStrings:cMessageStr263";
	[TResourceKeyString()]
	public const string cMessageStr267 = "TransactionAnalysisStrings:cMessageStr267";
	[TResourceKeyString()]
	public const string cMessageStr268 = "TransactionAnalysisStrings:cMessageStr268";
	[TResourceKeyString()]
	public const string cMessageStr269 = "TransactionAnalysisStrings:cMessageStr269";
	[TResourceKeyString()]
	public const string cMessageStr270 = "TransactionAnalysisStrings:cMessageStr270";
	[TResourceKeyString()]
	public const string cMessageStr271 = "TransactionAnalysisStrings:cMessageStr271";
	[TResourceKeyString()]
	public const string cMessageStr272 = "TransactionAnalysisStrings:cMessageStr272";
	[TResourceKeyString()]
	public const string cMessageStr273 = "TransactionAnalysisStrings:cMessageStr273";
	[TResourceKeyString()]
	public const string cMessageStr274 = "TransactionAnalysisStrings:cMessageStr274";
	[TResourceKeyString()]
	public const string cMessageStr275 = "TransactionAnalysisStrings:cMessageStr275";
	[TResourceKeyString()]
	public const string cMessageStr279 = "TransactionAnalysisStrings:cMessageStr279";
	/// <summary>
	/// Plural counterparts of the singular keys declared earlier; a caller switching forms must
	/// keep the same ShallBe or ShallNot part.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageStrSecondLedgerEntryExpressionsShallBeFulfilledPlural = "TransactionAnalysisStrings:cMessageStrSecondLedgerEntryExpressionsShallBeFulfilledPlural";
	[TResourceKeyString()]
	public const string cMessageStrSecondLedgerEntryExpressionsShallNotBeFulfilledPlural = "TransactionAnalysisStrings:cMessageStrSecondLedgerEntryExpressionsShallNotBeFulfilledPlural";
	/// <summary>
	/// cMessageStrNumberOfAccounts parallels cMessageStrNumberOfJournalEntries declared earlier.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageStrNumberOfAccounts = "TransactionAnalysisStrings:cMessageStrNumberOfAccounts";
	/// <summary>
	/// The numbered keys 291 to 294 and 300 continue in ascending order, as every numbered run in
	/// this class does.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageStr291 = "TransactionAnalysisStrings:cMessageStr291";
	[TResourceKeyString()]
	public const string cMessageStr292 = "TransactionAnalysisStrings:cMessageStr292";
	[TResourceKeyString()]
	public const string cMessageStr293 = "TransactionAnalysisStrings:cMessageStr293";
	[TResourceKeyString()]
	public const string cMessageStr294 = "TransactionAnalysisStrings:cMessageStr294";
	[TResourceKeyString()]
	public const string cMessageStr300 = "TransactionAnalysisStrings:cMessageStr300";
	/// <summary>
	/// The last numbered keys jump from 300 to 410 and 416; a new numbered key can take any unused
	/// number, since only uniqueness of the name matters to the compiler.
	/// </summary>
	[TResourceKeyString()]
	public const string cMessageStr410 = "TransactionAnalysisStrings:cMessageStr410";
	[TResourceKeyString()]
	public const string cMessageStr416 = "TransactionAnalysisStrings:cMessageStr416";
	/// <summary>
	/// Has an empty body, so calling it, from the static constructor or from elsewhere since it is
	/// public, does nothing.
	/// </summary>
	public static void InitializeUnit()
	{
	}
}
#endregion
}
}
