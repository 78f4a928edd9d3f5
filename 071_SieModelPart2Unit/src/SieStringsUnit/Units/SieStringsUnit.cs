/*
 * Holds resource keys as public string constants, plus a plain CR LF NewLine constant. Each key
 * carries the TResourceKeyString attribute, and its value is "SieStringsUnit:" followed by the
 * constant's own name. The class has no instance state. Its only logic is the static constructor,
 * which makes the static initializer of the Borland.Delphi.Units.System type run and then calls
 * the empty na method. C# copies const values into callers at compile time, so reading a key never
 * runs that constructor, and a changed value reaches a caller only after the caller is rebuilt.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace SieStringsUnit.Units
{
    /// <summary>
    /// Sealed, and every member is a const or static member, so callers use the type name and
    /// nothing is ever stored per object. A new key is added by declaring it as a const string with
    /// the same attribute and a value that follows the prefix-plus-name pattern kept by all the
    /// other keys.
    /// </summary>
    public sealed class SieStringsUnit
    {
        /// <summary>
        /// Two characters, carriage return (13) then line feed (10). It has no TResourceKeyString
        /// attribute and its value does not follow the key pattern, so it is a literal line break
        /// rather than a resource key.
        /// </summary>
        public const string NewLine = "\r\n";

        /// <summary>
        /// Worked example of the key pattern: the prefix "SieStringsUnit:" is 15 characters (14
        /// letters and a colon), and the name NumeralMessageIdStr is 19, so this key is 34
        /// characters long. C# forbids two members with the same name and each value repeats its
        /// constant's name, so no two keys in the class can be equal while the pattern holds.
        /// Renaming a constant without also changing its value breaks that guarantee.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String NumeralMessageIdStr = "SieStringsUnit:NumeralMessageIdStr";
        /// <summary>
        /// These message keys use the MessageIdStr ending, like the one above. Their values change
        /// only together with their names, so anything that looks a key up by its string value must
        /// be updated when one is renamed.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String NoFileSelectedMessageIdStr = "SieStringsUnit:NoFileSelectedMessageIdStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String UnableToDeleteFileMessageIdStr = "SieStringsUnit:UnableToDeleteFileMessageIdStr";
        /// <summary>
        /// FolderDoesNotExistMessageIdStr and NoFileSelectedMessageIdStr are separate keys with
        /// separate values, even though both relate to picking a location. Changing one does not
        /// affect the other.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String FolderDoesNotExistMessageIdStr = "SieStringsUnit:FolderDoesNotExistMessageIdStr";
        /// <summary>
        /// This key's name is long, but the same rule applies: the value repeats the name in full
        /// after the prefix. Shortening the name means shortening the value the same way, or the
        /// two drift apart.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String DoYouWantToAdjustTheSecondDateOneDayForwardMessageIdStr = "SieStringsUnit:DoYouWantToAdjustTheSecondDateOneDayForwardMessageIdStr";
        /// <summary>
        /// Start of the RtId run. Some stems appear once, such as RtIdFlaggaStr. Others appear as a
        /// numbered pair ending in 1 and 2, such as RtIdProgramStr1 and RtIdProgramStr2. Within
        /// this run every numbered stem has both a 1 and a 2, and no stem has any other digit. The
        /// names are kept exactly as written.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdFlaggaStr = "SieStringsUnit:RtIdFlaggaStr";
        /// <summary>
        /// The two keys of a pair differ only in their last digit, so adding, removing or renaming
        /// one of them without the other leaves an unmatched stem. Pairs are kept next to each
        /// other with 1 first, as in the rest of this run.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdProgramStr1 = "SieStringsUnit:RtIdProgramStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdProgramStr2 = "SieStringsUnit:RtIdProgramStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdFormatStr1 = "SieStringsUnit:RtIdFormatStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdFormatStr2 = "SieStringsUnit:RtIdFormatStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdGenStr1 = "SieStringsUnit:RtIdGenStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdGenStr2 = "SieStringsUnit:RtIdGenStr2";
        /// <summary>
        /// RtIdSieTypStr is a single key with no numbered partner. The same holds for RtIdProsaStr
        /// and RtIdFNrStr, which follow it.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdSieTypStr = "SieStringsUnit:RtIdSieTypStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdProsaStr = "SieStringsUnit:RtIdProsaStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdFNrStr = "SieStringsUnit:RtIdFNrStr";
        /// <summary>
        /// Another numbered pair: RtIdOrgNrStr1 and RtIdOrgNrStr2. It is followed by the
        /// RtIdBKodStr1 and RtIdBKodStr2 pair.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdOrgNrStr1 = "SieStringsUnit:RtIdOrgNrStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdOrgNrStr2 = "SieStringsUnit:RtIdOrgNrStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdBKodStr1 = "SieStringsUnit:RtIdBKodStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdBKodStr2 = "SieStringsUnit:RtIdBKodStr2";
        /// <summary>
        /// RtIdAdressStr, RtIdFNamnStr and RtIdRArStr are singles. The RtIdTaxArStr pair that
        /// follows is numbered like the others.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdAdressStr = "SieStringsUnit:RtIdAdressStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdFNamnStr = "SieStringsUnit:RtIdFNamnStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdRArStr = "SieStringsUnit:RtIdRArStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdTaxArStr1 = "SieStringsUnit:RtIdTaxArStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdTaxArStr2 = "SieStringsUnit:RtIdTaxArStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdOmfattnStr = "SieStringsUnit:RtIdOmfattnStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdKPTypStr1 = "SieStringsUnit:RtIdKPTypStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdKPTypStr2 = "SieStringsUnit:RtIdKPTypStr2";
        /// <summary>
        /// RtIdKontoStr and RtIdKTypStr are singles between the RtIdKPTypStr pair and the
        /// RtIdEnhetStr pair. Their order does not affect the values, since each key carries its
        /// own name.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdKontoStr = "SieStringsUnit:RtIdKontoStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdKTypStr = "SieStringsUnit:RtIdKTypStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdEnhetStr1 = "SieStringsUnit:RtIdEnhetStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdEnhetStr2 = "SieStringsUnit:RtIdEnhetStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdSRUStr = "SieStringsUnit:RtIdSRUStr";
        /// <summary>
        /// RtIdDimStr and RtIdUnderdimStr each form a numbered pair. RtIdObjektStr, RtIdIBStr and
        /// RtIdUBStr are singles.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdDimStr1 = "SieStringsUnit:RtIdDimStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdDimStr2 = "SieStringsUnit:RtIdDimStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdUnderdimStr1 = "SieStringsUnit:RtIdUnderdimStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdUnderdimStr2 = "SieStringsUnit:RtIdUnderdimStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdObjektStr = "SieStringsUnit:RtIdObjektStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdIBStr = "SieStringsUnit:RtIdIBStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdUBStr = "SieStringsUnit:RtIdUBStr";
        /// <summary>
        /// RtIdOIBStr, RtIdOUBStr and RtIdResStr are numbered pairs, so each has a 1 and a 2 key.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdOIBStr1 = "SieStringsUnit:RtIdOIBStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdOIBStr2 = "SieStringsUnit:RtIdOIBStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdOUBStr1 = "SieStringsUnit:RtIdOUBStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdOUBStr2 = "SieStringsUnit:RtIdOUBStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdResStr1 = "SieStringsUnit:RtIdResStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdResStr2 = "SieStringsUnit:RtIdResStr2";
        /// <summary>
        /// The rest of the RtId run, down to RtIdBTransStr, consists of singles with no numeric
        /// suffix.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdPSaldoStr = "SieStringsUnit:RtIdPSaldoStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdPBudgetStr = "SieStringsUnit:RtIdPBudgetStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdVerStr = "SieStringsUnit:RtIdVerStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdTransStr = "SieStringsUnit:RtIdTransStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdKSummaStr = "SieStringsUnit:RtIdKSummaStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdFTypStr = "SieStringsUnit:RtIdFTypStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdValutaStr = "SieStringsUnit:RtIdValutaStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdRTransStr = "SieStringsUnit:RtIdRTransStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String RtIdBTransStr = "SieStringsUnit:RtIdBTransStr";
        /// <summary>
        /// Start of the smc run, which continues down to
        /// smcMultipleOccurrencesOfSameObjectTypeInLedgerEntryStr2. Like the RtId run, it mixes
        /// single keys with pairs that end in Str1 and Str2.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String smcProgramErrorSieModelParameterNotAssignedStr = "SieStringsUnit:smcProgramErrorSieModelParameterNotAssignedStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcProgramErrorInvalidExpectedSieTypesParameterStr = "SieStringsUnit:smcProgramErrorInvalidExpectedSieTypesParameterStr";
        /// <summary>
        /// Three single keys named after reading the file, the file not existing and the file being
        /// empty. Each has its own value, so one of them can be changed without touching the
        /// others.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String smcCannotReadSieFileStr = "SieStringsUnit:smcCannotReadSieFileStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcSieFileDoesNotExistStr = "SieStringsUnit:smcSieFileDoesNotExistStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcSieFileIsEmptyStr = "SieStringsUnit:smcSieFileIsEmptyStr";
        /// <summary>
        /// Five pairs share the smcBothCodePages stem, each split into Str1 and Str2:
        /// ACodePageConversionWasDone, ACodePageConversionWasNotDone, and three ByRequestOfTheUser
        /// variants (conversion done, conversion not done, reading cancelled). Together they give
        /// ten keys, and none lacks its partner.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String smcBothCodePagesACodePageConversionWasDoneStr1 = "SieStringsUnit:smcBothCodePagesACodePageConversionWasDoneStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcBothCodePagesACodePageConversionWasDoneStr2 = "SieStringsUnit:smcBothCodePagesACodePageConversionWasDoneStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcBothCodePagesACodePageConversionWasNotDoneStr1 = "SieStringsUnit:smcBothCodePagesACodePageConversionWasNotDoneStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcBothCodePagesACodePageConversionWasNotDoneStr2 = "SieStringsUnit:smcBothCodePagesACodePageConversionWasNotDoneStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcBothCodePagesByRequestOfTheUserWasACodePageConversionDoneStr1 = "SieStringsUnit:smcBothCodePagesByRequestOfTheUserWasACodePageConversionDoneStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcBothCodePagesByRequestOfTheUserWasACodePageConversionDoneStr2 = "SieStringsUnit:smcBothCodePagesByRequestOfTheUserWasACodePageConversionDoneStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcBothCodePagesByRequestOfTheUserWasNotACodePageConversionDoneStr1 = "SieStringsUnit:smcBothCodePagesByRequestOfTheUserWasNotACodePageConversionDoneStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcBothCodePagesByRequestOfTheUserWasNotACodePageConversionDoneStr2 = "SieStringsUnit:smcBothCodePagesByRequestOfTheUserWasNotACodePageConversionDoneStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcBothCodePagesByRequestOfTheUserWasTheReadingCancelledStr1 = "SieStringsUnit:smcBothCodePagesByRequestOfTheUserWasTheReadingCancelledStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcBothCodePagesByRequestOfTheUserWasTheReadingCancelledStr2 = "SieStringsUnit:smcBothCodePagesByRequestOfTheUserWasTheReadingCancelledStr2";
        /// <summary>
        /// A single numbered pair, Str1 and Str2. It stands apart from the BothCodePages pairs
        /// above.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String smcWrongCodePageButWeHandledThatStr1 = "SieStringsUnit:smcWrongCodePageButWeHandledThatStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcWrongCodePageButWeHandledThatStr2 = "SieStringsUnit:smcWrongCodePageButWeHandledThatStr2";
        /// <summary>
        /// The digits 1 and 4 in these two names belong to the SieType part of the name, not to a
        /// pair suffix. These are two unrelated single keys, unlike the Str1/Str2 pairs around
        /// them.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String smcWrongSieTypeNoSieTypeRecordItIsSieType1Str = "SieStringsUnit:smcWrongSieTypeNoSieTypeRecordItIsSieType1Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcWrongSieTypeNoSieTypeRecordItIsSieType4Str = "SieStringsUnit:smcWrongSieTypeNoSieTypeRecordItIsSieType4Str";
        /// <summary>
        /// Two single keys that share the smcPartOfFileMissing stem. One carries the extra
        /// EndsInTheMiddleOfAJournalEntry part, and that changes its value as well.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String smcPartOfFileMissingEndsInTheMiddleOfAJournalEntryStr = "SieStringsUnit:smcPartOfFileMissingEndsInTheMiddleOfAJournalEntryStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcPartOfFileMissingStr = "SieStringsUnit:smcPartOfFileMissingStr";
        /// <summary>
        /// The checksum keys are mixed. smcCheckSumExaminedIsInvalid,
        /// smcNoSecondCheckSumRecordDespiteAFirst and smcNoFirstCheckSumRecordDespiteASecond are
        /// Str1/Str2 pairs. smcCheckSumExaminedIsCorrectStr, smcCheckSumDoesNotLookLikeACheckSumStr
        /// and smcNoCheckSumExistsStr are singles.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String smcCheckSumExaminedIsInvalidStr1 = "SieStringsUnit:smcCheckSumExaminedIsInvalidStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcCheckSumExaminedIsInvalidStr2 = "SieStringsUnit:smcCheckSumExaminedIsInvalidStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcCheckSumExaminedIsCorrectStr = "SieStringsUnit:smcCheckSumExaminedIsCorrectStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcCheckSumDoesNotLookLikeACheckSumStr = "SieStringsUnit:smcCheckSumDoesNotLookLikeACheckSumStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcNoSecondCheckSumRecordDespiteAFirstStr1 = "SieStringsUnit:smcNoSecondCheckSumRecordDespiteAFirstStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcNoSecondCheckSumRecordDespiteAFirstStr2 = "SieStringsUnit:smcNoSecondCheckSumRecordDespiteAFirstStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcNoFirstCheckSumRecordDespiteASecondStr1 = "SieStringsUnit:smcNoFirstCheckSumRecordDespiteASecondStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcNoFirstCheckSumRecordDespiteASecondStr2 = "SieStringsUnit:smcNoFirstCheckSumRecordDespiteASecondStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcNoCheckSumExistsStr = "SieStringsUnit:smcNoCheckSumExistsStr";
        /// <summary>
        /// Single keys named after the contents of one line, down to
        /// smcLineJournalEntryEndDelimiterWasExpectedStr. None of them has a numbered partner.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String smcLineBeginsWithNonSieValidCharacterStr = "SieStringsUnit:smcLineBeginsWithNonSieValidCharacterStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcSpecifiedNumberOfNonSieLinesReachedStr = "SieStringsUnit:smcSpecifiedNumberOfNonSieLinesReachedStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcLineBeginsWithJournalEntryEndDelimiterInWrongPlaceStr = "SieStringsUnit:smcLineBeginsWithJournalEntryEndDelimiterInWrongPlaceStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcLineBeginsWithJournalEntryBeginningDelimiterInWrongPlaceStr = "SieStringsUnit:smcLineBeginsWithJournalEntryBeginningDelimiterInWrongPlaceStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcLineJournalEntryBeginningDelimiterWasExpectedStr = "SieStringsUnit:smcLineJournalEntryBeginningDelimiterWasExpectedStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcLineBeginsWithJournalEntryBeginningDelimiterInWrongPlaceInJournalEntryStr = "SieStringsUnit:smcLineBeginsWithJournalEntryBeginningDelimiterInWrongPlaceInJournalEntryStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcLineJournalEntryEndDelimiterWasExpectedStr = "SieStringsUnit:smcLineJournalEntryEndDelimiterWasExpectedStr";
        /// <summary>
        /// Object-list keys follow, then the quotation-mark keys.
        /// smcOddNumberOfQuotationMarksSieSymbolForDoubleQuteExists is a Str1/Str2 pair. Its
        /// NoSieSymbol counterpart is a single key. The value repeats each name letter for letter,
        /// so a rename has to change both.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String smcObjectListBeginningDelimiterIsMissingStr = "SieStringsUnit:smcObjectListBeginningDelimiterIsMissingStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcObjectListEndDelimiterIsMissingStr = "SieStringsUnit:smcObjectListEndDelimiterIsMissingStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcObjectListDelimitersInWrongOrderStr = "SieStringsUnit:smcObjectListDelimitersInWrongOrderStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcOddNumberOfQuotationMarksNoSieSymbolForDoubleQuteExistsStr = "SieStringsUnit:smcOddNumberOfQuotationMarksNoSieSymbolForDoubleQuteExistsStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcOddNumberOfQuotationMarksSieSymbolForDoubleQuteExistsStr1 = "SieStringsUnit:smcOddNumberOfQuotationMarksSieSymbolForDoubleQuteExistsStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcOddNumberOfQuotationMarksSieSymbolForDoubleQuteExistsStr2 = "SieStringsUnit:smcOddNumberOfQuotationMarksSieSymbolForDoubleQuteExistsStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcOddNumberOfItemsInObjectListStr = "SieStringsUnit:smcOddNumberOfItemsInObjectListStr";
        /// <summary>
        /// Single keys named after the SIE type, down to
        /// smcNoJournalEntriesExistSoTheReadingWasCancelledStr. Apart from the smc prefix and the
        /// Str ending, each name is unique.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String smcSieTypeInvalidStr = "SieStringsUnit:smcSieTypeInvalidStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcWrongSieTypeStr = "SieStringsUnit:smcWrongSieTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcNotSieType4ButContainsJournalEntriesHasBeenReadStr = "SieStringsUnit:smcNotSieType4ButContainsJournalEntriesHasBeenReadStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcNoSieTypeRecordContainsJournalEntriesConsideredAsSieType4Str = "SieStringsUnit:smcNoSieTypeRecordContainsJournalEntriesConsideredAsSieType4Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcNoJournalEntriesExistSoTheReadingWasCancelledStr = "SieStringsUnit:smcNoJournalEntriesExistSoTheReadingWasCancelledStr";
        /// <summary>
        /// Two single keys named after a reading cancelled by request of the user: one for the last
        /// financial year dates, one for the chart of accounts type.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String smcLastFinancialYearDatesByRequestOfTheUserWasTheReadingCancelledStr = "SieStringsUnit:smcLastFinancialYearDatesByRequestOfTheUserWasTheReadingCancelledStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcChartOfAccountsTypeByRequestOfTheUserWasTheReadingCancelledStr = "SieStringsUnit:smcChartOfAccountsTypeByRequestOfTheUserWasTheReadingCancelledStr";
        /// <summary>
        /// Single keys named after the file type and the financial years.
        /// smcFinancialYearNumberInterruptionStr and its ButWeHandledThat variant are two separate
        /// keys, not a numbered pair.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String smcFileIsNotASieFileStr = "SieStringsUnit:smcFileIsNotASieFileStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcNoFinancialYearsExistStr = "SieStringsUnit:smcNoFinancialYearsExistStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcLastFinancialYearDoesNotExistStr = "SieStringsUnit:smcLastFinancialYearDoesNotExistStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcFinancialYearNumberInterruptionStr = "SieStringsUnit:smcFinancialYearNumberInterruptionStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcFinancialYearNumberInterruptionButWeHandledThatStr = "SieStringsUnit:smcFinancialYearNumberInterruptionButWeHandledThatStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcSeveralEqualFinancialYearNumbersStr = "SieStringsUnit:smcSeveralEqualFinancialYearNumbersStr";
        /// <summary>
        /// A numbered pair, Str1 and Str2, followed by the single key
        /// smcTooLongAccountNumbersExistStr and the
        /// smcMultipleOccurrencesOfSameObjectTypeInLedgerEntry pair, which ends the smc run.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String smcFileContainsAsciiCodeZeroStr1 = "SieStringsUnit:smcFileContainsAsciiCodeZeroStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcFileContainsAsciiCodeZeroStr2 = "SieStringsUnit:smcFileContainsAsciiCodeZeroStr2";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcTooLongAccountNumbersExistStr = "SieStringsUnit:smcTooLongAccountNumbersExistStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcMultipleOccurrencesOfSameObjectTypeInLedgerEntryStr1 = "SieStringsUnit:smcMultipleOccurrencesOfSameObjectTypeInLedgerEntryStr1";
        [Borland.Delphi.TResourceKeyString()]
        public const String smcMultipleOccurrencesOfSameObjectTypeInLedgerEntryStr2 = "SieStringsUnit:smcMultipleOccurrencesOfSameObjectTypeInLedgerEntryStr2";
        /// <summary>
        /// Two single keys that differ only in the letter after the 4. The names are kept as they
        /// stand.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String ExplanationOf4IMessageIdStr = "SieStringsUnit:ExplanationOf4IMessageIdStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String ExplanationOf4EMessageIdStr = "SieStringsUnit:ExplanationOf4EMessageIdStr";
        /// <summary>
        /// AndMessageIdStr is a separate key from AndWordStr further down. InvalidDateMessageIdStr
        /// is separate from InvalidDateTextStr and AnInvalidDateTextStr. Their values differ, so
        /// each lookup gets its own text.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String AndMessageIdStr = "SieStringsUnit:AndMessageIdStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String InvalidDateMessageIdStr = "SieStringsUnit:InvalidDateMessageIdStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String AccountTypeNameMessageIdStr = "SieStringsUnit:AccountTypeNameMessageIdStr";

        /// <summary>
        /// Start of the numbered ResourceString keys, 10524 through 10543 in unbroken order.
        /// Nothing in these names says which text they stand for, so every use of a key must be
        /// checked before it is changed or reused.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10524Str = "SieStringsUnit:ResourceString10524Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10525Str = "SieStringsUnit:ResourceString10525Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10526Str = "SieStringsUnit:ResourceString10526Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10527Str = "SieStringsUnit:ResourceString10527Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10528Str = "SieStringsUnit:ResourceString10528Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10529Str = "SieStringsUnit:ResourceString10529Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10530Str = "SieStringsUnit:ResourceString10530Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10531Str = "SieStringsUnit:ResourceString10531Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10532Str = "SieStringsUnit:ResourceString10532Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10533Str = "SieStringsUnit:ResourceString10533Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10534Str = "SieStringsUnit:ResourceString10534Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10535Str = "SieStringsUnit:ResourceString10535Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10536Str = "SieStringsUnit:ResourceString10536Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10537Str = "SieStringsUnit:ResourceString10537Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10538Str = "SieStringsUnit:ResourceString10538Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10539Str = "SieStringsUnit:ResourceString10539Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10540Str = "SieStringsUnit:ResourceString10540Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10541Str = "SieStringsUnit:ResourceString10541Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10542Str = "SieStringsUnit:ResourceString10542Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10543Str = "SieStringsUnit:ResourceString10543Str";
        /// <summary>
        /// Two more numbered keys, 10593 and 10594, set off by blank lines. They follow the same
        /// prefix-plus-name value pattern as all the other keys.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10593Str = "SieStringsUnit:ResourceString10593Str";

        [Borland.Delphi.TResourceKeyString()]
        public const String ResourceString10594Str = "SieStringsUnit:ResourceString10594Str";

        /// <summary>
        /// A single key with no Nor counterpart in the Nor run below.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String NoTypeInfoAtAllStr = "SieStringsUnit:NoTypeInfoAtAllStr";
        /// <summary>
        /// Each name in this run, from MatchesSeemsToBeNewTypeStr through
        /// OldChartOfAccountsTypeRadioButtonCaption, has a twin in the Nor run with the same name
        /// and Nor in front. When editing, keep each pair in step.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String MatchesSeemsToBeNewTypeStr = "SieStringsUnit:MatchesSeemsToBeNewTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String MatchesSeemsToBeOldTypeStr = "SieStringsUnit:MatchesSeemsToBeOldTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String DoesNotMatchSeemsToBeNewTypeStr = "SieStringsUnit:DoesNotMatchSeemsToBeNewTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String DoesNotMatchSeemsToBeOldTypeStr = "SieStringsUnit:DoesNotMatchSeemsToBeOldTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NoRecordSeemsToBeNewTypeStr = "SieStringsUnit:NoRecordSeemsToBeNewTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NoRecordSeemsToBeOldTypeStr = "SieStringsUnit:NoRecordSeemsToBeOldTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String AccordingToRecordNewTypeStr = "SieStringsUnit:AccordingToRecordNewTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String AccordingToRecordOldTypeStr = "SieStringsUnit:AccordingToRecordOldTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String AccordingToRecordNewTypeSeemsToBeBothTypesStr = "SieStringsUnit:AccordingToRecordNewTypeSeemsToBeBothTypesStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String AccordingToRecordOldTypeSeemsToBeBothTypesStr = "SieStringsUnit:AccordingToRecordOldTypeSeemsToBeBothTypesStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NoRecordSeemsToBeBothTypesStr = "SieStringsUnit:NoRecordSeemsToBeBothTypesStr";
        /// <summary>
        /// The two radio-button caption keys for the new and old chart of accounts type. This run
        /// has no third caption, while the Nor run has one.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String NewChartOfAccountsTypeRadioButtonCaption = "SieStringsUnit:NewChartOfAccountsTypeRadioButtonCaption";
        [Borland.Delphi.TResourceKeyString()]
        public const String OldChartOfAccountsTypeRadioButtonCaption = "SieStringsUnit:OldChartOfAccountsTypeRadioButtonCaption";

        /// <summary>
        /// The Nor run repeats every name of the run above, apart from NoTypeInfoAtAllStr, with Nor
        /// in front. It also adds NorNoChartOfAccountsTypeRadioButtonCaption, which has no
        /// counterpart without Nor. Example: NorMatchesSeemsToBeNewTypeStr pairs with
        /// MatchesSeemsToBeNewTypeStr, and their values differ only by those three letters after
        /// the colon.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String NorMatchesSeemsToBeNewTypeStr = "SieStringsUnit:NorMatchesSeemsToBeNewTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NorMatchesSeemsToBeOldTypeStr = "SieStringsUnit:NorMatchesSeemsToBeOldTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NorDoesNotMatchSeemsToBeNewTypeStr = "SieStringsUnit:NorDoesNotMatchSeemsToBeNewTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NorDoesNotMatchSeemsToBeOldTypeStr = "SieStringsUnit:NorDoesNotMatchSeemsToBeOldTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NorNoRecordSeemsToBeNewTypeStr = "SieStringsUnit:NorNoRecordSeemsToBeNewTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NorNoRecordSeemsToBeOldTypeStr = "SieStringsUnit:NorNoRecordSeemsToBeOldTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NorAccordingToRecordNewTypeStr = "SieStringsUnit:NorAccordingToRecordNewTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NorAccordingToRecordOldTypeStr = "SieStringsUnit:NorAccordingToRecordOldTypeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NorAccordingToRecordNewTypeSeemsToBeBothTypesStr = "SieStringsUnit:NorAccordingToRecordNewTypeSeemsToBeBothTypesStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NorAccordingToRecordOldTypeSeemsToBeBothTypesStr = "SieStringsUnit:NorAccordingToRecordOldTypeSeemsToBeBothTypesStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NorNoRecordSeemsToBeBothTypesStr = "SieStringsUnit:NorNoRecordSeemsToBeBothTypesStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NorNewChartOfAccountsTypeRadioButtonCaption = "SieStringsUnit:NorNewChartOfAccountsTypeRadioButtonCaption";
        [Borland.Delphi.TResourceKeyString()]
        public const String NorOldChartOfAccountsTypeRadioButtonCaption = "SieStringsUnit:NorOldChartOfAccountsTypeRadioButtonCaption";
        /// <summary>
        /// The only Nor key without a twin above.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String NorNoChartOfAccountsTypeRadioButtonCaption = "SieStringsUnit:NorNoChartOfAccountsTypeRadioButtonCaption";

        /// <summary>
        /// The first two keys here and the two InfoTextPart1 keys each come in NoDates and
        /// InvalidDates variants. InfoTextPart2Str has no such split, so a single key serves both
        /// cases.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String FirstInfoTextNoDatesStr = "SieStringsUnit:FirstInfoTextNoDatesStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String FirstInfoTextInvalidDatesStr = "SieStringsUnit:FirstInfoTextInvalidDatesStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String InfoTextPart1NoDatesStr = "SieStringsUnit:InfoTextPart1NoDatesStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String InfoTextPart1InvalidDatesStr = "SieStringsUnit:InfoTextPart1InvalidDatesStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String InfoTextPart2Str = "SieStringsUnit:InfoTextPart2Str";
        /// <summary>
        /// Separate keys for an invalid beginning date, an invalid end date, a missing beginning
        /// date, a missing end date and no dates at all. Two more cover equal dates and a beginning
        /// date that comes after the end date.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String InvalidBeginningDateMessageIdStr = "SieStringsUnit:InvalidBeginningDateMessageIdStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String InvalidEndDateMessageIdStr = "SieStringsUnit:InvalidEndDateMessageIdStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NoBeginningDateMessageIdStr = "SieStringsUnit:NoBeginningDateMessageIdStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NoEndDateMessageIdStr = "SieStringsUnit:NoEndDateMessageIdStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NoDatesAtAllMessageIdStr = "SieStringsUnit:NoDatesAtAllMessageIdStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String BeginningDateAndEndDateIsEqualMessageIdStr = "SieStringsUnit:BeginningDateAndEndDateIsEqualMessageIdStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String BeginningDateComesAfterEndDateMessageIdStr = "SieStringsUnit:BeginningDateComesAfterEndDateMessageIdStr";
        /// <summary>
        /// A single key, the last of the date-related message keys, for a financial year that is
        /// too long.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String TooLongFinancialYearMessageIdStr = "SieStringsUnit:TooLongFinancialYearMessageIdStr";

        /// <summary>
        /// Keys named after labels, captions and combo-box texts, down to
        /// ShowAllSieTypesComboboxTextStr. OnlyShowSpecifiedOrgRegNoCheckBoxCaptionPart1Str and
        /// FileCountLabelTextPart1Str are single keys despite the Part1 in their names.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String EmbeddedHelpHeaderLabelTextStr = "SieStringsUnit:EmbeddedHelpHeaderLabelTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String OnlyShowSpecifiedOrgRegNoCheckBoxCaptionPart1Str = "SieStringsUnit:OnlyShowSpecifiedOrgRegNoCheckBoxCaptionPart1Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String FileCountLabelTextPart1Str = "SieStringsUnit:FileCountLabelTextPart1Str";
        /// <summary>
        /// Short word keys, AndWordStr, OrWordStr, MoreExactWordsStr,
        /// ButAlsoTheOtherCanBePossibleWordsStr and SieTypeWordStr. They are separate from the
        /// MessageIdStr key with a similar name above.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String AndWordStr = "SieStringsUnit:AndWordStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String OrWordStr = "SieStringsUnit:OrWordStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String MoreExactWordsStr = "SieStringsUnit:MoreExactWordsStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String ButAlsoTheOtherCanBePossibleWordsStr = "SieStringsUnit:ButAlsoTheOtherCanBePossibleWordsStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String SieTypeWordStr = "SieStringsUnit:SieTypeWordStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String EmbeddedHelpLabelBeginningPartTextStr = "SieStringsUnit:EmbeddedHelpLabelBeginningPartTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String EmbeddedHelpLabelExtraTextWhenOnlyShowingWantedOrgRegNoTextStr = "SieStringsUnit:EmbeddedHelpLabelExtraTextWhenOnlyShowingWantedOrgRegNoTextStr";
        /// <summary>
        /// Keys named after missing or invalid data, down to SieTypeInvalidTextStr. They are
        /// separate from the similarly named NoCompanyNameTextStr group further down.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String CompanyNameMissingTextStr = "SieStringsUnit:CompanyNameMissingTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String LastFinancialYearMissingTextStr = "SieStringsUnit:LastFinancialYearMissingTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String OrgRegNoMissingTextStr = "SieStringsUnit:OrgRegNoMissingTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String InvalidDateTextStr = "SieStringsUnit:InvalidDateTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String SieTypeInvalidTextStr = "SieStringsUnit:SieTypeInvalidTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String ShowAllSieTypesComboboxTextStr = "SieStringsUnit:ShowAllSieTypesComboboxTextStr";
        /// <summary>
        /// Two "all" keys, one for years and one for dates, then LastFinancialYearEndDate1Str
        /// through LastFinancialYearEndDate4Str.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String LastFinancialYearEndYearAllYearsStr = "SieStringsUnit:LastFinancialYearEndYearAllYearsStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String LastFinancialYearEndDateAllDatesStr = "SieStringsUnit:LastFinancialYearEndDateAllDatesStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String LastFinancialYearEndDate1Str = "SieStringsUnit:LastFinancialYearEndDate1Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String LastFinancialYearEndDate2Str = "SieStringsUnit:LastFinancialYearEndDate2Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String LastFinancialYearEndDate3Str = "SieStringsUnit:LastFinancialYearEndDate3Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String LastFinancialYearEndDate4Str = "SieStringsUnit:LastFinancialYearEndDate4Str";

        /// <summary>
        /// The Format2 keys match LastFinancialYearEndDate1Str through 4Str above, digit for digit.
        /// Each of 1 to 4 exists in both forms, so a fifth one needs adding in both runs.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String LastFinancialYearEndDate1Format2Str = "SieStringsUnit:LastFinancialYearEndDate1Format2Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String LastFinancialYearEndDate2Format2Str = "SieStringsUnit:LastFinancialYearEndDate2Format2Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String LastFinancialYearEndDate3Format2Str = "SieStringsUnit:LastFinancialYearEndDate3Format2Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String LastFinancialYearEndDate4Format2Str = "SieStringsUnit:LastFinancialYearEndDate4Format2Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String BrowseFoldersTextStr = "SieStringsUnit:BrowseFoldersTextStr";
        /// <summary>
        /// The wait keys for preparing the file selection: one caption and a message in two parts,
        /// Part1Str and Part2Str.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String PreparesFileSelectionWaitCaptionTextStr = "SieStringsUnit:PreparesFileSelectionWaitCaptionTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String PreparesFileSelectionWaitMessageTextPart1Str = "SieStringsUnit:PreparesFileSelectionWaitMessageTextPart1Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String PreparesFileSelectionWaitMessageTextPart2Str = "SieStringsUnit:PreparesFileSelectionWaitMessageTextPart2Str";
        /// <summary>
        /// Two caption keys for the extended information button, one for the normal view and one
        /// for the extended view.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String ExtendedInformationButtonCaptionNormalViewStr = "SieStringsUnit:ExtendedInformationButtonCaptionNormalViewStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String ExtendedInformationButtonCaptionExtendedViewStr = "SieStringsUnit:ExtendedInformationButtonCaptionExtendedViewStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String WorstCaseImageHintStr = "SieStringsUnit:WorstCaseImageHintStr";
        /// <summary>
        /// Three embedded-help label keys for allowed, not allowed, and not immediately after file
        /// reading. The InfoText keys below form a matching three, but the third one is named
        /// NotAllowedToUseNotImmediatelyAfterFileReadingInfoTextStr, so the two sets cannot be
        /// linked by name alone.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String AllowedToUseEmbeddedHelpLabelTextStr = "SieStringsUnit:AllowedToUseEmbeddedHelpLabelTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NotAllowedToUseEmbeddedHelpLabelTextStr = "SieStringsUnit:NotAllowedToUseEmbeddedHelpLabelTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NotImmediatelyAfterFileReadingEmbeddedHelpLabelTextStr = "SieStringsUnit:NotImmediatelyAfterFileReadingEmbeddedHelpLabelTextStr";
        /// <summary>
        /// High and low importance each have four keys: One or Multiple, with or without
        /// AmongOthers. Information has only One and Multiple, with no AmongOthers form.
        /// NoMessagesAtAllExistsStr closes the set.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String OneHighImportanceErrorExistsStr = "SieStringsUnit:OneHighImportanceErrorExistsStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String OneHighImportanceErrorExistsAmongOthersStr = "SieStringsUnit:OneHighImportanceErrorExistsAmongOthersStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String MultipleHighImportanceErrorsExistStr = "SieStringsUnit:MultipleHighImportanceErrorsExistStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String MultipleHighImportanceErrorsExistAmongOthersStr = "SieStringsUnit:MultipleHighImportanceErrorsExistAmongOthersStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String OneLowImportanceErrorExistsStr = "SieStringsUnit:OneLowImportanceErrorExistsStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String OneLowImportanceErrorExistsAmongOthersStr = "SieStringsUnit:OneLowImportanceErrorExistsAmongOthersStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String MultipleLowImportanceErrorsExistStr = "SieStringsUnit:MultipleLowImportanceErrorsExistStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String MultipleLowImportanceErrorsExistAmongOthersStr = "SieStringsUnit:MultipleLowImportanceErrorsExistAmongOthersStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String OneInformationExistsStr = "SieStringsUnit:OneInformationExistsStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String MultipleInformationExistsStr = "SieStringsUnit:MultipleInformationExistsStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NoMessagesAtAllExistsStr = "SieStringsUnit:NoMessagesAtAllExistsStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String AllowedToUseInfoTextStr = "SieStringsUnit:AllowedToUseInfoTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NotAllowedToUseInfoTextStr = "SieStringsUnit:NotAllowedToUseInfoTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NotAllowedToUseNotImmediatelyAfterFileReadingInfoTextStr = "SieStringsUnit:NotAllowedToUseNotImmediatelyAfterFileReadingInfoTextStr";
        /// <summary>
        /// Keys named after missing company name, organization number, periods or ledger entries.
        /// AnInvalidDateTextStr is a separate key from InvalidDateTextStr above.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String NoCompanyNameTextStr = "SieStringsUnit:NoCompanyNameTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NoValidOrganizationNumberTextStr = "SieStringsUnit:NoValidOrganizationNumberTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NoValidPeriodsTextStr = "SieStringsUnit:NoValidPeriodsTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NoValidLedgerEntriesTextStr = "SieStringsUnit:NoValidLedgerEntriesTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String AnInvalidDateTextStr = "SieStringsUnit:AnInvalidDateTextStr";
        /// <summary>
        /// Singular and plural keys for financial years, one each.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String FinancialYearsTextSingularStr = "SieStringsUnit:FinancialYearsTextSingularStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String FinancialYearsTextPluralStr = "SieStringsUnit:FinancialYearsTextPluralStr";
        /// <summary>
        /// Each of the three tab sheets, high importance, low importance and information, has a
        /// WithoutCountStr key and a WithoutCountNoneStr key. That makes six keys.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String HighImportanceErrorsTabSheetCaptionWithoutCountStr = "SieStringsUnit:HighImportanceErrorsTabSheetCaptionWithoutCountStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String HighImportanceErrorsTabSheetCaptionWithoutCountNoneStr = "SieStringsUnit:HighImportanceErrorsTabSheetCaptionWithoutCountNoneStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String LowImportanceErrorsTabSheetCaptionWithoutCountStr = "SieStringsUnit:LowImportanceErrorsTabSheetCaptionWithoutCountStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String LowImportanceErrorsTabSheetCaptionWithoutCountNoneStr = "SieStringsUnit:LowImportanceErrorsTabSheetCaptionWithoutCountNoneStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String InformationTabSheetCaptionWithoutCountStr = "SieStringsUnit:InformationTabSheetCaptionWithoutCountStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String InformationTabSheetCaptionWithoutCountNoneStr = "SieStringsUnit:InformationTabSheetCaptionWithoutCountNoneStr";
        /// <summary>
        /// The result-presentation wait keys: one caption and one message with no Part split, then
        /// the default caption key for the wait form.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String PreparesResultPresentationWaitCaptionTextStr = "SieStringsUnit:PreparesResultPresentationWaitCaptionTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String PreparesResultPresentationWaitMessageTextStr = "SieStringsUnit:PreparesResultPresentationWaitMessageTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String SieWaitFormUnitDefaultFormCaptionTextStr = "SieStringsUnit:SieWaitFormUnitDefaultFormCaptionTextStr";

        /// <summary>
        /// Keys named after names given to automatically added accounts and object types, and a
        /// string added to duplicate journal entry ids.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String NameToGiveToAutomaticAddedAccountsStr = "SieStringsUnit:NameToGiveToAutomaticAddedAccountsStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String NameToGiveToAutomaticAddedNonReservedObjectTypesStr = "SieStringsUnit:NameToGiveToAutomaticAddedNonReservedObjectTypesStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String StringToAddToDuplicateJournalEntryIdsStr = "SieStringsUnit:StringToAddToDuplicateJournalEntryIdsStr";
        /// <summary>
        /// The wait keys for reading the SIE file: one caption and a message in two parts, like the
        /// file-selection keys.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String ReadsTheSieFileWaitCaptionTextStr = "SieStringsUnit:ReadsTheSieFileWaitCaptionTextStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String ReadsTheSieFileWaitMessageTextPart1Str = "SieStringsUnit:ReadsTheSieFileWaitMessageTextPart1Str";
        [Borland.Delphi.TResourceKeyString()]
        public const String ReadsTheSieFileWaitMessageTextPart2Str = "SieStringsUnit:ReadsTheSieFileWaitMessageTextPart2Str";

        /// <summary>
        /// Four single keys, one each for asset, liability, income and cost.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const String AssetStr = "SieStringsUnit:AssetStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String LiabilityStr = "SieStringsUnit:LiabilityStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String IncomeStr = "SieStringsUnit:IncomeStr";
        [Borland.Delphi.TResourceKeyString()]
        public const String CostStr = "SieStringsUnit:CostStr";

        /// <summary>
        /// The explicit static constructor means the runtime initializes the type just before the
        /// first access to a static method. Const reads do not trigger it, because their values are
        /// copied into callers at compile time.
        /// </summary>
        static SieStringsUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieStringsUnit).TypeHandle );
            // Runs the static initializer of the Borland.Delphi.Units.System type if it has not
            // run yet. The runtime runs each type initializer at most once, so this only forces an
            // order: that type is ready before this class finishes initializing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle );
            na();
        }

        /// <summary>
        /// The body is empty. A call to it from another class is an access to a static method, so
        /// it makes the runtime run this class's static constructor first if it has not run yet.
        /// </summary>
        public static void na()
        {
        }
    }
}
