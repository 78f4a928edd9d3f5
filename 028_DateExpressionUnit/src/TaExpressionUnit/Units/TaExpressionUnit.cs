/*
 * Shared vocabulary for query expressions kept in XML: element and attribute names, Swedish
 * display texts, per-operator parameter tables, default option values and one helper that pulls a
 * string out of an XML node list. The static constructor makes the runtime, XML, variant and
 * SysUtils class constructors run first, so a call to js from another class's static setup has all
 * of them ready. Nearly every member is a constant or a readonly array, and several arrays are
 * read by position, so their order is part of their meaning. GetStringFromElement holds the only
 * logic: it scans nodes in reverse and recurses into a matching element.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Borland.Vcl.Units;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using TaQueryConstantsNotLocalizableUnit;

namespace TaExpressionUnit.Units
{
    sealed public class TaExpressionUnit
    {
        static TaExpressionUnit()
        {
            // Each call runs that type's static constructor at most once; if it already ran, the
            // call returns without running it again, so forcing the same classes from several
            // places costs only that check.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            js(); // trick: require unit.init
        }

        /// <summary>
        /// Has no body; any call from another class still makes the runtime run this class's static
        /// constructor first, and that is the only effect of calling it.
        /// </summary>
        public static void js()
        {
        }

        /// <summary>
        /// Names here are matched by exact text where they are used, as GetStringFromElement does
        /// with a case-sensitive CompareStr, so changing a value means nodes named with the old
        /// spelling are no longer found.
        /// </summary>
        public const string cExpressionElement = "Expression";

        public const string ExpressionTypeAttribute = "Type";

        /// <summary>
        /// Holds 43 names at positions 0 to 42; any lookup by number depends on this order, so
        /// inserting or reordering entries shifts every later position.
        /// </summary>
        public static readonly string[] ExpressionTypeValue = new[]
                                                                  {
                                                                      "JournalId", "JournalEntryId", "JournalEntryDate", "JournalEntryText", "JournalEntryRegisteredDate",
                                                                      "JournalEntryTotal", "JournalEntryLedgerEntryCount", "LedgerEntryAccountId", "LedgerEntryAmount",
                                                                      "LedgerEntryText", "LedgerEntryObject", "LedgerEntryDate", "SecondLedgerEntryAccountId",
                                                                      "SecondLedgerEntryAmount", "SecondLedgerEntryText", "SecondLedgerEntryObject", "SecondLedgerEntryDate", "LedgerEntryRelationship",
                                                                      "AccountId", "AccountJournalEntryDate",
                                                                      "AccountPeriodLedgerEntryCount", "AccountPeriodBalanceChange", "AccountOpeningPeriodBalance", "AccountClosingPeriodBalance",
                                                                      "AccountLedgerEntryCount", "AccountBalanceChange", "AccountOpeningBalance", "AccountClosingBlance", "JournalEntryRelationship",
                                                                      "ContraAccountLedgerEntryAmount",
                                                                      "ContraAccountLedgerEntryText", "ContraAccountLedgerEntryObject", "ContraAccountLedgerEntryDate",
                                                                      "SizeSampling", "AuditSampling",
                                                                      "AccountOccurringBalance", "AccountBalanceOccurrenceCount", "AccountOccurringLedgerEntry",
                                                                      "AccountLedgerEntryOccurrenceCount",
                                                                      "AccountOccurringPeriodBalance", "AccountPeriodBalanceOccurrenceCount", "AccountOccurringPeriodLedgerEntry",
                                                                      "AccountPeriodLedgerEntryOccurrenceCount"

                                                                  };

        public const string OperatorInExpressionAttribute = "Operator";

        public const string AmountDebitCreditChoiceAttribute = "AmountDebitCreditChoice";

        public const string Count1Attribute = "LedgerEntryCount1";

        public const string Count2Attribute = "LedgerEntryCount2";

        public const string NewCOATAccountIdElement = "NewCOATAccountId";

        public const string OldCOATAccountIdElement = "OldCOATAccountId";

        public const string NewCOATContraAccountIdElement = "NewCOATContraAccountId";

        public const string OldCOATContraAccountIdElement = "OldCOATContraAccountId";

        public const string TextElement = "Text";

        public const string InterpretWildCardCharactersAttribute = "InterpretWildCards";

        public const string Amount1Attribute = "Amount1";

        public const string Amount2Attribute = "Amount2";

        public const string JournalId1Element = "JournalId1";

        public const string JournalId2Element = "JournalId2";

        public const string JournalEntryId1Element = "JournalEntryId1";

        public const string JournalEntryId2Element = "JournalEntryId2";

        public const string JournalEntryTotal1Attribute = "JournalEntryTotal1";

        public const string JournalEntryTotal2Attribute = "JournalEntryTotal2";

        /// <summary>
        /// The stored attribute names here are shorter than the constant names (MustAccord instead
        /// of MustBeInAccordance), so search XML by the value, not the identifier; the same holds
        /// for several attributes further down, such as RoundedOff and CorrectSign.
        /// </summary>
        public const string LedgerEntryAccountIdMustBeInAccordanceAttribute = "LedgerEntryAccountIdMustAccord";

        public const string LedgerEntryAmountMustBeInAccordanceAttribute = "LedgerEntryAmountMustAccord";

        public const string LedgerEntryTextMustBeInAccordanceAttribute = "LedgerEntryTextMustAccord";

        public const string LedgerEntryDateMustBeInAccordanceAttribute = "LedgerEntryDateMustAccord";

        public const string LedgerEntryObjectMustBeInAccordanceAttribute = "LedgerEntryObjectMustAccord";

        public const string JournalEntryTextMustBeInAccordanceAttribute = "JournalEntryTextMustAccord";

        public const string JournalEntryDateMustBeInAccordanceAttribute = "JournalEntryDateMustAccord";

        public const string JournalEntryRegisteredDateMustBeInAccordanceAttribute = "JournalEntryRegisteredDateMustAccord";

        public const string NewCOATAccountIdsCountAttribute = "NewCOATAccountIdsCount";

        public const string OldCOATAccountIdsCountAttribute = "OldCOATAccountIdsCount";

        public const string AllAccountIdsMustExistAttribute = "AllAccountIdsMustExist";

        public const string CertainNumberOfOccurrencesShallExistAttribute = "CertainNumberOfOccurrences";

        public const string Percentage1Attribute = "Percentage1";

        public const string Percentage2Attribute = "Percentage2";

        public const string LeastAccountSumAttribute = "LeastAccountSum";

        public const string LeastDeviationSumAttribute = "LeastDeviationSum";

        public const string BothDebitCreditChoiceAttribute = "BothDebitCreditChoice";

        public const string SumUpAllAmountsBeforeComparisonAttribute = "SumUpAllAmountsBeforeComparison";

        public const string IncludeAlsoWhenMissingContraAccountsAttribute = "IncludeWhenMissingContraAccounts";

        public const string IncludeAlsoWhenMissingAccountsAttribute = "IncludeWhenMissingAccounts";

        public const string MismatchDecidesEvaluationAttribute = "MismatchDecides";

        public const string AcceptContraAccountAmountsRoundedOffToNearestWholeAmountAttribute = "RoundedOff";

        public const string AcceptAlsoContraAccountAmountsRoundedOffInWrongDirectionAttribute = "AlsoWrongDirection";

        public const string PercentageSignShallBeCorrectAttribute = "CorrectSign";

        /// <summary>
        /// Carries a space on each side, so joining two values with it needs no extra spacing.
        /// </summary>
        public const string ToAsText = " - ";

        /// <summary>
        /// Each unit word has a singular and a plural form; choosing one by the count is left to
        /// the code that formats the value.
        /// </summary>
        public const string CurrencyInSingularAsText = "krona";

        public const string CurrencyInPluralAsText = "kronor";

        public const string PiecesInPluralAsText = "stycken";

        public const string NumberOfTimesInSingularAsText = "gång";

        public const string NumberOfTimesInPluralAsText = "gånger";

        public const string PeriodBalanceChange1Attribute = "PeriodBalanceChange1";

        public const string PeriodBalanceChange2Attribute = "PeriodBalanceChange2";

        public const string OpeningBalance1Attribute = "OpeningBalance1";

        public const string OpeningBalance2Attribute = "OpeningBalance2";

        public const string ClosingBalance1Attribute = "ClosingBalance1";

        public const string ClosingBalance2Attribute = "ClosingBalance2";

        public const string Date1Attribute = "Date1";

        public const string Date2Attribute = "Date2";

        public const string DateExpressionTypeAttribute = "DateExpressionType";

        public const string DayNumber1Attribute = "DayNumber1";

        public const string DayNumber2Attribute = "DayNumber2";

        public const string Period1Attribute = "Period1";

        public const string Period2Attribute = "Period2";

        /// <summary>
        /// 20 rows by 4 columns of Swedish operator labels. Rows 0 and 18 are empty in every
        /// column. Column 0 has the general label, and columns 1 to 3 hold alternatives only for
        /// rows 2 to 6; for example row 3 gives Större än, Efter, Fler än and Mer än, while row 4
        /// has only Minst and Fr.o.m. An empty cell is just "", so a reader must handle a missing
        /// alternative itself.
        /// </summary>
        public static readonly string[,] OperatorAsText = new[,]
                                                              {
                                                                  {"", "", "", ""},
                                                                  {"Är", "", "", ""}, // Är
                                                                  {"Är inte", "", "", "Inte"}, //  Inte
                                                                  {"Större än", "Efter", "Fler än", "Mer än"}, //После 
                                                                  {"Minst", "Fr.o.m.", "", ""}, // Fr.o.m.
                                                                  {"Mindre än", "Före", "Färre än", "Mindre än"}, // Före
                                                                  {"Högst", "T.o.m.", "", ""}, // T.o.m.
                                                                  {"Inom intervallet", "", "", ""}, // Inom intervallet
                                                                  {"Utanför intervallet", "", "", ""}, // Utanför intervallet
                                                                  {"Börjar med", "", "", ""}, // Börjar med
                                                                  {"Slutar med", "", "", ""}, // Slutar med
                                                                  {"Innehåller", "", "", ""}, // Innehåller
                                                                  {"Börjar inte med", "", "", ""}, // Börjar inte med
                                                                  {"Slutar inte med", "", "", ""}, // Slutar inte med
                                                                  {"Innehåller inte", "", "", ""}, // Innehåller inte
                                                                  {"Dubblett", "", "", ""}, // Dubblett 
                                                                  {"Ej balanserande", "", "", ""}, // Ej balanserande
                                                                  {"Saknas eller är ogiltigt", "", "", ""}, // Saknas eller är ogil
                                                                  {"", "", "", ""}, // Blank 
                                                                  {"Dubbelbokföring", "", "", ""} // Dubbelbokföring 
                                                              };

        /// <summary>
        /// Unlike the display texts around them, these six hold keys of the form
        /// TaExpressionUnit:Name rather than the wording itself.
        /// </summary>
        public const string InterpretWildCardsAsText = "TaExpressionUnit:InterpretWildCardsAsText";

        public const string NoWildCardsExistAsText = "TaExpressionUnit:NoWildCardsExistAsText";

        public const string NotPossibleWithCurrentOperatorAsText = "TaExpressionUnit:NotPossibleWithCurrentOperatorAsText";

        public const string WildCardAnyNumberOfAnyCharactersIsWildCardAsText = "TaExpressionUnit:WildCardAnyNumberOfAnyCharactersIsWildCardAsText";

        public const string WildCardAnySingleCharacterIsWildCardAsText = "TaExpressionUnit:WildCardAnySingleCharacterIsWildCardAsText";

        public const string BothWildCardsAreWildCardsAsText = "TaExpressionUnit:BothWildCardsAreWildCardsAsText";

        public static readonly string[] DateExpressionTypeAsText = new[] {"Datum", "Dagnummer", "Period"};

        /// <summary>
        /// Both lists have three entries and share the last two labels; they differ only in the
        /// first, which in BothDebitCreditChoiceAsText names debit and credit together.
        /// </summary>
        public static readonly string[] AmountDebitCreditChoiceAsText = new[] {"Belopp", "Belopp i debet", "Belopp i kredit"};

        public static readonly string[] BothDebitCreditChoiceAsText = new[] {"Både belopp i debet och kredit", "Belopp i debet", "Belopp i kredit"};

        /// <summary>
        /// Read side by side with the rows of OperatorAsText: rows 7 and 8 (Inom intervallet,
        /// Utanför intervallet) take 2 parameters, rows 0 and 15 to 18 take 0, and every other row
        /// takes 1. A new operator row needs an entry at the same position here and in
        /// OperatorParameterAllowsWildCards.
        /// </summary>
        public static readonly int[] OperatorParameterCount = new[]
                                                                  {
                                                                      0, 1, 1, 1, 1, 1, 1, 2, 2, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, 1
                                                                  };

        /// <summary>
        /// True only at positions 1, 2 and 9 to 14, which in OperatorAsText are Är, Är inte and the
        /// six begins-with, ends-with and contains texts; comparison, interval and no-parameter
        /// operators get false.
        /// </summary>
        public static readonly bool[] OperatorParameterAllowsWildCards = new[]
                                                                             {
                                                                                 false, true, true, false, false, false, false, false, false, true, true, true, true, true, true, false, false, false, false, false
                                                                             };


        public const string SampleAmountIntervalAttribute = "AmountInterval";

        public const string SampleCountAttribute = "SampleCount";

        /// <summary>
        /// Being const, these defaults are copied into calling code at compile time, so a changed
        /// value only takes effect in code rebuilt against it.
        /// </summary>
        public const TAmountDebitCreditChoice DefaultValueForAmountDebitCreditChoice = TAmountDebitCreditChoice.adccAmount;

        public const bool DefaultValueForInterpretWildCardCharacters = true;

        public const TDateExpressionType DefaultValueForDateExpressionType = TDateExpressionType.detDate;

        public const bool DefaultValueForLedgerEntryAccountIdMustBeInAccordance = true;

        public const bool DefaultValueForLedgerEntryAmountMustBeInAccordance = true;

        public const bool DefaultValueForLedgerEntryTextMustBeInAccordance = false;

        public const bool DefaultValueForLedgerEntryDateMustBeInAccordance = false;

        public const bool DefaultValueForLedgerEntryObjectMustBeInAccordance = false;

        public const bool DefaultValueForJournalEntryTextMustBeInAccordance = false;

        public const bool DefaultValueForJournalEntryDateMustBeInAccordance = false;

        public const bool DefaultValueForJournalEntryRegisteredDateMustBeInAccordance = false;

        public const bool DefaultValueForAllAccountIdsMustExist = false;

        public const bool DefaultValueForCertainNumberOfOccurrencesShallExist = false;

        public const TBothDebitCreditChoice DefaultValueForBothDebitCreditChoice = TBothDebitCreditChoice.bdccBoth;

        public const bool DefaultValueForSumUpAllAmountsBeforeComparison = true;

        public const bool DefaultValueForIncludeAlsoWhenMissingContraAccounts = false;

        public const bool DefaultValueForIncludeAlsoWhenMissingAccounts = false;

        public const bool DefaultValueForMismatchDecidesEvaluation = false;

        public const bool DefaultValueForAcceptContraAccountAmountsRoundedOffToNearestWholeAmount = true;

        public const bool DefaultValueForAcceptAlsoContraAccountAmountsRoundedOffInWrongDirection = true;

        public const bool DefaultValueForPercentageSignShallBeCorrect = false;

        /// <summary>
        /// The two defaults differ: missing standard object types are shown by default only when no
        /// object types exist.
        /// </summary>
        public const bool DefaultValueForShowMissingStandardObjectTypesWhenObjectTypesExist = false;

        public const bool DefaultValueForShowMissingStandardObjectTypesWhenObjectTypesDoesNotExist = true;

        /// <summary>
        /// Returns the text for AElement from NodeList. It scans from the last node to the first
        /// and stops at the first hit: a text node gives its own text, while an element whose local
        /// name equals AElement makes the method recurse into that element's children with the same
        /// name. Other nodes are skipped, and an empty list or no hit gives EmptyStr. Example: for
        /// a list holding &lt;Text&gt;abc&lt;/Text&gt; and AElement Text, the element matches, the
        /// recursion meets the text node abc and returns it.
        /// </summary>
        public static string GetStringFromElement(IXMLNodeList NodeList, string AElement)
        {
            // Lowest position scanned; because the loop counts down to it, the last matching node
            // in document order is the one used.
            const int Index = 0;
            IXMLNode ChildElement;
            string result;

            result = SysUtils.EmptyStr;
            // With an empty list the start value is -1, so the body never runs and EmptyStr is
            // returned.
            for (int Counter = NodeList.GetCount() - 1; Counter >= Index; Counter--)
            {
                ChildElement = NodeList.GetNode(Counter);
                // CompareStr is case-sensitive, so an element named text does not match Text.
                if (ChildElement.GetNodeType() == TNodeType.ntElement && SysUtils.CompareStr(ChildElement.GetLocalName(),
                                                                                             AElement) == 0)
                {
                    // After this call the loop breaks whatever the result, so if the matched
                    // element holds neither text nor a nested element of the same name, the result
                    // is EmptyStr even when an earlier sibling would have matched.
                    result = TaExpressionUnit.GetStringFromElement(ChildElement.GetChildNodes(), AElement);
                    break;
                }
                else if (ChildElement.GetNodeType() == TNodeType.ntText)
                {
                    // A text node directly in this list is returned as is, even outside an
                    // AElement element; with mixed content, the last text node or a later matching
                    // element decides the result.
                    result = ChildElement.GetText();
                    break;
                }
            }
            return result;
        }
    }
}
