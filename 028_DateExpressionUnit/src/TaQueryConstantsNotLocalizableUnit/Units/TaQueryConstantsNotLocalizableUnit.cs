/*
 * Fixed values shared by query code: numeric message ids, line positions within a message, dialog
 * error codes, colors, wild-card and regular-expression characters, punctuation, a year range, XML
 * serialization formats and comparison results. The static constructor forces the runtime and
 * Graphics class constructors to run, and calling jt from another class triggers this class's
 * setup. Apart from that, every member is a constant.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using Borland.Delphi.Units;

namespace TaQueryConstantsNotLocalizableUnit.Units
{
    #region streamlined

    sealed public class TaQueryConstantsNotLocalizableUnit
    {
        static TaQueryConstantsNotLocalizableUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            jt(); // trick: require unit.init
        }

        public static void jt()
        {
        }

        /// <summary>
        /// Like every constant here, this value is copied into calling code at compile time, so a
        /// change takes effect only in code rebuilt against it.
        /// </summary>
        public const byte TaQueryObjectVersion = 1;

        public const string QueryVersionAttribute = "Version";

        /// <summary>
        /// Message ids follow no order by topic; each is typed byte when it fits 0 to 255 and
        /// ushort otherwise, as with 278 or 301 below, so a new id above 255 needs ushort.
        /// </summary>
        public const byte MessageIdDate = 65;

        public const byte MessageIdDayNumber = 66;

        public const byte MessageIdPeriod = 67;

        public const byte MessageIdAmount = 77;

        public const byte MessageIdNumberOf = 80;

        public const byte MessageIdPercentage = 81;

        public const byte MessageIdJournal = 83;

        public const byte MessageIdJournalEntryId = 84;

        public const byte MessageIdText = 85;

        public const byte MessageIdJournalId = 86;

        public const byte MessageIdErrorInAccounts = 52;

        public const byte MessageIdErrorInContraAccounts = 53;

        public const byte MessageIdNegativeNotAllowed = 82;

        public const byte MessageIdThatIsItIsMissing = 87;

        public const byte MessageIdThatIsItExists = 88;

        public const byte MessageIdAccountExcludedWithoutBeeingIncluded = 108;

        public const byte MessageIdAccountIncludedMultipleTimes = 109;

        public const byte MessageIdAccountExcludedMultipleTimes = 110;

        public const byte MessageIdSameAccountIncludedInBothLists = 131;

        public const byte MessageIdNotAllowedCharacterInFirstPositionHasBeenChanged = 119;

        public const byte MessageIdNotAllowedCharactersHasBeenChanged = 120;

        public const byte MessageIdRegularExpressionCannotBeEvaluated = 121;

        public const byte MessageIdQueryHasNoNameYet = 184;

        public const byte MessageIdMissingDate = 186;

        public const byte MessageIdMustGiveAQueryName = 187;

        public const byte MessageIdMustGiveAFolderName = 188;

        public const byte MessageIdBothForNewAndOldChartOfAccountsType = 189;

        public const byte MessageIdNeitherForNewNorOldChartOfAccountsType = 191;

        public const byte MessageIdOnlyForNewChartOfAccountsType = 192;

        public const byte MessageIdOnlyForOldChartOfAccountsType = 193;

        public const byte MessageIdQueryDoesNotWorkForAnyChartOfAccountsType = 194;

        public const byte MessageIdQueryDoesNotWorkForThisChartOfAccountsType = 199;

        public const byte MessageIdNameOfNewChartOfAccountsType = 200;

        public const byte MessageIdNameOfOldChartOfAccountsType = 201;

        public const byte MessageIdExecutingAndNoSieFileHasBeenRead = 202;

        public const byte MessageIdFolder = 203;

        public const byte MessageIdQuery = 204;

        public const byte MessageIdBeforeMarkedPlace = 205;

        public const byte MessageIdAfterMarkedPlace = 206;

        public const byte MessageIdRename = 207;

        public const byte MessageIdNumberOfJournalEntries = 208;

        public const byte MessageIdMaybeErrorInAccounts = 219;

        public const byte MessageIdMaybeErrorInContraAccounts = 220;

        public const byte MessageIdSameAccountsForNewAndOldChartOfAccountsType = 221;

        public const byte MessageIdMaybeErrorInAccountsOrContraAccounts = 222;

        public const byte MessageIdDoYouWantToSaveQuery = 246;

        public const byte MessageIdAllJournalEntries = 247;

        public const byte MessageIdAllAccounts = 248;

        public const byte MessageIdSampleCountIsMissing = 160;

        public const byte MessageIdSampleCountIsLessThanOne = 161;

        public const ushort MessageIdErrorInSampleCount = 278;

        public const ushort MessageIdSampleAmountIntervalIsMissing = 301;

        public const ushort MessageIdSampleAmountIntervalIsLessThanTwo = 302;

        public const ushort MessageIdErrorInSampleAmountInterval = 303;

        public const ushort MessageIdNoAccountsExistToSelectFrom = 332;

        public const byte MessageIdSecondLedgerEntryExpressionsShallBeFulfilledSingular = 249;

        public const byte MessageIdSecondLedgerEntryExpressionsShallNotBeFulfilledSingular = 250;

        public const ushort MessageIdSecondLedgerEntryExpressionsShallBeFulfilledPlural = 286;

        public const ushort MessageIdSecondLedgerEntryExpressionsShallNotBeFulfilledPlural = 287;

        public const ushort MessageIdNumberOfAccounts = 288;

        public const byte MessageIdWrongOperatorAmountIsAlwaysGreatherThanOrEqualToZero = 157;

        public const ushort MessageIdWrongOperatorAmountCannotBeLessThanZero = 289;

        public const ushort MessageIdWrongOperatorAmountCannotBeLessThanOrEqualToZero = 290;

        public const byte MessageIdNoCharacteristicsChosen = 25;

        public const byte MessageIdToLargeJournalEntriesExistToEvaluate = 145;

        public const byte MessageIdTooManyAccountIdsWhenAllAccountIdsMustExist = 153;

        public const byte MessageIdWrongOperatorNumberOfIsAlwaysGreatherThanOrEqualToZero = 154;

        public const byte MessageIdWrongOperatorNumberOfCannotBeLessThanZero = 155;

        public const byte MessageIdWrongOperatorNumberOfCannotBeLessThanOrEqualToZero = 156;

        public const byte MessageIdNotMismatchDecidesEvaluationCheckedProbablyWrong = 158;

        public const byte MessageIdNotMismatchDecidesEvaluationUncheckedProbablyWrong = 159;

        public const ushort MessageIdAreYouSureYouWantToEmptyAllExpressions = 399;

        public const ushort MessageIdDoYouWantToAdjustTheDateOneDayForward = 400;

        public const ushort MessageIdDoYouWantToAdjustTheSecondDateOneDayForward = 401;

        /// <summary>
        /// Positions 0 to 4 of lines within one message: singular and plural in undefinite and
        /// definite form, then singular with article.
        /// </summary>
        public const byte LineInMessageUndefiniteFormSingular = 0;
        public const byte LineInMessageDefiniteFormSingular = 1;
        public const byte LineInMessageUndefiniteFormPlural = 2;
        public const byte LineInMessageDefiniteFormPlural = 3;
        public const byte LineInMessageUndefiniteFormSingularWithArticle = 4;

        /// <summary>
        /// Codes V1001 to V1004 shown in message dialogs, one for each kind of failure named by the
        /// constants.
        /// </summary>
        public const string ErrorCodeInMessageDialogWhenErroneousQueryDefinitionInput = "V1001";

        public const string ErrorCodeInMessageDialogWhenExecutingAndWrongChartOfAccountsType = "V1002";

        public const string ErrorCodeInMessageDialogWhenExecutingAndNoSieFileHasBeenRead = "V1003";

        public const string ErrorCodeInMessageDialogWhenExecutingAndToLargeJournalEntries = "V1004";

        /// <summary>
        /// Some colors are TColor members and others raw uint values; a raw value is not a TColor
        /// and needs a cast wherever a TColor is expected.
        /// </summary>
        public const uint SpecialTextColorInQueryForms = 0xA00000;

        public const TColor EmbeddedHelpBackgroundColor = TColor.clInfoBk;

        public const TColor EmbeddedHelpTextColor = TColor.clInfoText;

        public const uint EmbeddedHelpBackgroundColorAlternative2 = 0x808080;

        /// <summary>
        /// The asterisk stands for any number of characters and the question mark for a single one.
        /// </summary>
        public const char WildCardAnyNumberOfAnyCharacters = '*';
        public const char WildCardAnySingleCharacter = '?';

        /// <summary>
        /// Characters rejected in regular expressions: a backslash in first position, and any of
        /// &amp;, ; or [ anywhere.
        /// </summary>
        public const char NotAllowedCharacterInFirstPositionInRegularExpressions = '\\';
        public const string NotAllowedCharactersInRegularExpressions = "&;[";
        /// <summary>
        /// Per its name, each of these nine characters gets surrounded with brackets; for example +
        /// becomes [+], a character class that matches only a literal plus.
        /// </summary>
        public const string CharactersInRegularExpressionsThatShallBeSurroundedWithBrackets = "+(){}!^#|";

        public const char CR = '\r';
        public const char LF = '\n';
        public const string CRLF = "\r\n";
        public const char Space = ' ';
        public const char DoubleQuote = '\"';
        public const char Quote = '\'';
        public const char Dollar = '$';
        public const char LParen = '(';
        public const char RParen = ')';
        public const char LSquare = '[';
        public const char RSquare = ']';
        public const char Comma = ',';
        public const char Point = '.';
        /// <summary>
        /// Point and Period are the same full stop, and DecimalSymbolInXMLFiles uses it too.
        /// </summary>
        public const char Period = '.';
        public const char Hyphen = '-';
        public const char Colon = ':';
        public const char Slash = '/';
        public const char Zero = '0';

        public const ushort AcceptedYearMin = 1930;
        public const ushort AcceptedYearMax = 2030;

        /// <summary>
        /// XML files store booleans as the single characters 1 and 0, dates as yyyymmdd in Delphi
        /// format notation, where mm is the month, and decimals with a fixed point rather than the
        /// local decimal symbol.
        /// </summary>
        public const char BooleanTrueInXMLFiles = '1';
        public const char BooleanFalseInXMLFiles = '0';
        public const string DateFormatInXMLFiles = "yyyymmdd";
        public const char DecimalSymbolInXMLFiles = '.';
        /// <summary>
        /// CR and LF as XML numeric character references, the escaped form of CRLF.
        /// </summary>
        public const string CRLFInXMLFiles = "&#13;&#10;";

        /// <summary>
        /// Comparison results in the usual sort convention: negative puts item 1 first, zero means
        /// equal and positive puts it after; -1 needs sbyte because byte cannot hold it.
        /// </summary>
        public const sbyte Item1ShallBeBeforeItem2 = -1;

        public const byte Item1IsEquivalentToItem2 = 0;

        public const byte Item1ShallBeAfterItem2 = 1;

        /// <summary>
        /// Same character as Dollar, named for its use as the Delphi hexadecimal prefix, as in $FF.
        /// </summary>
        public const char DelphiSymbolForHexadecimalValue = '$';

        public const string cQueryListItemElement = "QueryListItem";

        public const string cQueryListNumberOfItemsElement = "QueryListNumberOfItems";

        /// <summary>
        /// Year then month as six digits, so plain string comparison orders periods in time; for
        /// example, December of one year sorts before January of the next.
        /// </summary>
        public const string cPeriodFormatForComparising = "yyyymm";

        public const char cCurrentFinancialYearTextPart1 = '(';

        public const char cCurrentFinancialYearTextPart2 = ')';

        /// <summary>
        /// A control character rather than a space, so the separated words may themselves contain
        /// spaces.
        /// </summary>
        public const char cWordSeparator = '\x0001';
    }

    #endregion
}
