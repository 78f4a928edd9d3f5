/*
 * Defines the SIE reader's message vocabulary. Each code in the byte enum TSieMessageCode has a
 * matching bit in the 64-bit flag set TSetOfSieMessageCode, so the codes that occurred can be
 * recorded by OR-ing bits together. The bit for a code is 1 shifted left by its ordinal, and the
 * highest listed code has ordinal 55, which is why the set needs ulong. The other enums classify a
 * message by the event behind it and by its type.
 */
using System;

using Microsoft.Win32;

using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;
using SieReaderTypesUnit;
using SieTypesUnit;
using SieConstantsUnit;
using SieExtendedTypeInfoUnit;
using CyveviaSystemUtils;
using SieModelUnit;

namespace SieReaderMessagesUnit
{
    #region CENTRAL TYPE DEFINITIONS

    /// <summary>
    /// Ordinal n maps to 2 to the power n. For example, smcCheckSumExaminedIsInvalid is ordinal 20
    /// and its bit is 1048576, and smcFileGenerationSignatureTooLong is ordinal 55 and its bit is
    /// 36028797018963968. A code inserted into TSieMessageCode before its end shifts every later
    /// ordinal, so every later bit here has to move with it.
    /// </summary>
    [Serializable]
    [Flags]
    [TSetElementTypeAttribute(typeof(TSieMessageCode))]
    public enum TSetOfSieMessageCode : ulong
    { smcTempSlask = 1, smcProgramErrorSieModelParameterNotAssigned = 2,
      smcProgramErrorInvalidExpectedSieTypesParameter = 4,
      smcFileIsNotASieFile = 8, smcFileContainsAsciiCodeZero = 16, smcCannotReadSieFile = 32,
      smcSieFileDoesNotExist = 64, smcSieFileIsEmpty = 128,
      smcBothCodePagesACodePageConversionWasDone = 256, smcBothCodePagesACodePageConversionWasNotDone = 512,
      smcBothCodePagesByRequestOfTheUserWasACodePageConversionDone = 1024,
      smcBothCodePagesByRequestOfTheUserWasNotACodePageConversionDone = 2048,
      smcBothCodePagesByRequestOfTheUserWasTheReadingCancelled = 4096, smcWrongCodePageButWeHandledThat = 8192,
      smcWrongSieTypeNoSieTypeRecordItIsSieType1 = 16384, smcWrongSieTypeNoSieTypeRecordItIsSieType4 = 32768,
      /// <summary>
      /// smcNoJournalEntriesExistSoTheReadingWasCancelled is ordinal 17 and bit 131072, so testing
      /// whether (set &amp; that value) is non-zero tells whether that code was recorded.
      /// </summary>
      smcNoSieTypeRecordContainsJournalEntriesConsideredAsSieType4 = 65536, smcNoJournalEntriesExistSoTheReadingWasCancelled = 131072,
      smcPartOfFileMissingEndsInTheMiddleOfAJournalEntry = 262144, smcPartOfFileMissing = 524288,
      smcCheckSumExaminedIsInvalid = 1048576, smcCheckSumExaminedIsCorrect = 2097152, smcCheckSumDoesNotLookLikeACheckSum = 4194304,
      smcNoSecondCheckSumRecordDespiteAFirst = 8388608,
      smcNoFirstCheckSumRecordDespiteASecond = 16777216, smcNoCheckSumExists = 33554432,
      smcLineBeginsWithNonSieValidCharacter = 67108864, smcSpecifiedNumberOfNonSieLinesReached = 134217728,
      smcLineBeginsWithJournalEntryEndDelimiterInWrongPlace = 268435456, smcLineJournalEntryBeginningDelimiterWasExpected = 536870912,
      /// <summary>
      /// smcLineJournalEntryEndDelimiterWasExpected (ordinal 31, value 2147483648) already exceeds
      /// int. From ordinal 32 (4294967296) on, the values exceed uint as well, so these constants
      /// need the ulong base.
      /// </summary>
      smcLineBeginsWithJournalEntryBeginningDelimiterInWrongPlace = 1073741824, smcLineJournalEntryEndDelimiterWasExpected = 2147483648,
      smcLineBeginsWithJournalEntryBeginningDelimiterInWrongPlaceInJournalEntry = 4294967296,
      smcObjectListBeginningDelimiterIsMissing = 8589934592, smcObjectListEndDelimiterIsMissing = 17179869184,
      smcObjectListDelimitersInWrongOrder = 34359738368,
      smcOddNumberOfQuotationMarksNoSieSymbolForDoubleQuteExists = 68719476736, smcOddNumberOfQuotationMarksSieSymbolForDoubleQuteExists = 137438953472,
      smcOddNumberOfItemsInObjectList = 274877906944, smcMultipleOccurrencesOfSameObjectTypeInLedgerEntry = 549755813888,
      smcSieTypeInvalid = 1099511627776, smcWrongSieType = 2199023255552,
      smcNotSieType4ButContainsJournalEntriesHasBeenRead = 4398046511104,
      /// <summary>
      /// The two user cancellations are ordinals 43 and 44, with bits 8796093022208 and
      /// 17592186044416. A set holding both has the value 26388279066624.
      /// </summary>
      smcLastFinancialYearDatesByRequestOfTheUserWasTheReadingCancelled = 8796093022208, smcChartOfAccountsTypeByRequestOfTheUserWasTheReadingCancelled = 17592186044416,
      smcNoFinancialYearsExist = 35184372088832, smcLastFinancialYearDoesNotExist = 70368744177664,
      smcFinancialYearNumberInterruption = 140737488355328, smcFinancialYearNumberInterruptionButWeHandledThat = 281474976710656,
      smcSeveralEqualFinancialYearNumbers = 562949953421312,
      smcTooLongAccountNumbersExist = 1125899906842624, smcMoreThanOneObjectInObjectList = 2251799813685248,
      smcOneItemInsteadOfTwoInObjectList = 4503599627370496,
      smcImportFlagInvalid = 9007199254740992,
      smcImportFlagInWrongPartOfFile = 18014398509481984,
      /// <summary>
      /// Ordinal 55 is the last code with a bit here. The codes that TSieMessageCode adds after it
      /// (ordinals 56 to 63) have no named member in this set, though 1 shifted left by 63 would
      /// still fit in ulong.
      /// </summary>
      smcFileGenerationSignatureTooLong = 36028797018963968
    };

    /// <summary>
    /// The first 56 members, smcTempSlask to smcFileGenerationSignatureTooLong, give the ordinals
    /// that TSetOfSieMessageCode turns into bits, so their order must stay in step with that set.
    /// The byte base holds ordinals up to 255, and the highest implicit ordinal here is 63.
    /// </summary>
    [TUnitNameAttribute("SieReaderMessagesUnit")]
    public enum TSieMessageCode : byte
    { smcTempSlask,
      smcProgramErrorSieModelParameterNotAssigned, smcProgramErrorInvalidExpectedSieTypesParameter,
      smcFileIsNotASieFile, smcFileContainsAsciiCodeZero, smcCannotReadSieFile,
      smcSieFileDoesNotExist, smcSieFileIsEmpty,
      smcBothCodePagesACodePageConversionWasDone, smcBothCodePagesACodePageConversionWasNotDone,
      smcBothCodePagesByRequestOfTheUserWasACodePageConversionDone,
      smcBothCodePagesByRequestOfTheUserWasNotACodePageConversionDone,
      smcBothCodePagesByRequestOfTheUserWasTheReadingCancelled, smcWrongCodePageButWeHandledThat,
      smcWrongSieTypeNoSieTypeRecordItIsSieType1, smcWrongSieTypeNoSieTypeRecordItIsSieType4,
      smcNoSieTypeRecordContainsJournalEntriesConsideredAsSieType4, smcNoJournalEntriesExistSoTheReadingWasCancelled,
      smcPartOfFileMissingEndsInTheMiddleOfAJournalEntry, smcPartOfFileMissing,
      smcCheckSumExaminedIsInvalid, smcCheckSumExaminedIsCorrect, smcCheckSumDoesNotLookLikeACheckSum,
      smcNoSecondCheckSumRecordDespiteAFirst,
      smcNoFirstCheckSumRecordDespiteASecond, smcNoCheckSumExists,
      smcLineBeginsWithNonSieValidCharacter, smcSpecifiedNumberOfNonSieLinesReached,
      smcLineBeginsWithJournalEntryEndDelimiterInWrongPlace, smcLineJournalEntryBeginningDelimiterWasExpected,
      smcLineBeginsWithJournalEntryBeginningDelimiterInWrongPlace, smcLineJournalEntryEndDelimiterWasExpected,
      smcLineBeginsWithJournalEntryBeginningDelimiterInWrongPlaceInJournalEntry,
      smcObjectListBeginningDelimiterIsMissing, smcObjectListEndDelimiterIsMissing,
      smcObjectListDelimitersInWrongOrder,
      smcOddNumberOfQuotationMarksNoSieSymbolForDoubleQuteExists, smcOddNumberOfQuotationMarksSieSymbolForDoubleQuteExists,
      smcOddNumberOfItemsInObjectList, smcMultipleOccurrencesOfSameObjectTypeInLedgerEntry,
      smcSieTypeInvalid, smcWrongSieType,
      smcNotSieType4ButContainsJournalEntriesHasBeenRead,
      smcLastFinancialYearDatesByRequestOfTheUserWasTheReadingCancelled, smcChartOfAccountsTypeByRequestOfTheUserWasTheReadingCancelled,
      smcNoFinancialYearsExist, smcLastFinancialYearDoesNotExist,
      smcFinancialYearNumberInterruption, smcFinancialYearNumberInterruptionButWeHandledThat,
      smcSeveralEqualFinancialYearNumbers,
      smcTooLongAccountNumbersExist, smcMoreThanOneObjectInObjectList, smcOneItemInsteadOfTwoInObjectList,
      smcImportFlagInvalid,
      smcImportFlagInWrongPartOfFile,
      smcFileGenerationSignatureTooLong,
      // The reader names codes also as below: codes with no static message (not logged) and aliases of the codes above.
      smcGeneral, sm00000, smcObjectListMissing, mcErrorInFileStructure, mscGeneralMessagesObjectTypeAutomaticallyAddedInformation, scTransactionsForAccountDimensionOverlapObjectsBecauseFirstHasWrongObjectTypeId, scTransactionsForAccountDimensionObjectsContainOverlappingObjectsWithNoInfoAboutCorrectIdId, smcIsChartOfAccountsTypeCorrectTwoChoicesException,
      /// <summary>
      /// Every alias from here on is assigned explicitly, so none of them advances the ordinal
      /// count. Each shares the value, and so the bit, of the code it names: for example,
      /// smiErrorFileNotFound equals smcSieFileDoesNotExist, ordinal 6, bit 64. Because several
      /// names share one value, ToString on such a value may return any of them, so compare values,
      /// not names.
      /// </summary>
      smc01_SieModelNil = smcProgramErrorSieModelParameterNotAssigned, smiErrorProgramErrorTwoHaveOneArgumentOrOneTooMuchInTheCall = smcProgramErrorInvalidExpectedSieTypesParameter, smiErrorFileIsNotASieFile = smcFileIsNotASieFile, smiErrorFileContainsAsciiCodeZero = smcFileContainsAsciiCodeZero, smiErrorFileContainsErrorsOrItCouldNotBeProperlyRead = smcCannotReadSieFile, smiErrorFileNotFound = smcSieFileDoesNotExist, smiErrorFileIsNotAValidSieFile = smcSieFileIsEmpty,
      smiInformationBothCodePages = smcBothCodePagesACodePageConversionWasDone, smiWarningBothCodePages = smcBothCodePagesACodePageConversionWasNotDone, smiInformationCodePageConversionAdjustedToCP850 = smcBothCodePagesByRequestOfTheUserWasACodePageConversionDone, smiInformationCodePageConversionNotAdjustedToCP850BasedOnUserChoice = smcBothCodePagesByRequestOfTheUserWasNotACodePageConversionDone, smiInformationCodePageConversionCancelledBasedOnUserChoice = smcBothCodePagesByRequestOfTheUserWasTheReadingCancelled, smiErrorSomeCharactersRequireCodePageConversionMustBeDoneToCP850ThatIsNotPossible = smcWrongCodePageButWeHandledThat,
      smiErrorSieTypeMissingExpectedFound = smcWrongSieTypeNoSieTypeRecordItIsSieType1, smiErrorSieType4ExpectedButMissingOrNotExpectedButExists = smcWrongSieTypeNoSieTypeRecordItIsSieType4, smiInformationProbablyNotASieTypeRecordInTheSieFile = smcNoSieTypeRecordContainsJournalEntriesConsideredAsSieType4, smcSieType4WithoutJournalEntries = smcNoJournalEntriesExistSoTheReadingWasCancelled,
      smiErrorEndOfFileReachedButContainsOpenBalanceRecord = smcPartOfFileMissingEndsInTheMiddleOfAJournalEntry, smiErrorEndOfFileReachedButInTheMiddleOfTheSieFilePart = smcPartOfFileMissing, smcCheckSumMismatch = smcCheckSumExaminedIsInvalid, smcCheckSumCorrect = smcCheckSumExaminedIsCorrect, smcInvalidCheckSum = smcCheckSumDoesNotLookLikeACheckSum, smiErrorNotReadAllMandatoryRecordsInCheckSum = smcNoSecondCheckSumRecordDespiteAFirst, smcCheckSumNotStarted = smcNoFirstCheckSumRecordDespiteASecond, smiErrorUnexpectedEndOfFileCheckSumRecordContainsRecordInOneNonStandardSieTypeSupportedContent = smcNoCheckSumExists,
      mcErrorInLine = smcLineBeginsWithNonSieValidCharacter, mcTooManyNonSieLinesShouldNotBeDone = smcSpecifiedNumberOfNonSieLinesReached, mcClosingBraceNotExpected = smcLineBeginsWithJournalEntryEndDelimiterInWrongPlace, mcNoOpeningBraceExpected = smcLineJournalEntryBeginningDelimiterWasExpected, mcOpeningBraceNotExpected = smcLineBeginsWithJournalEntryBeginningDelimiterInWrongPlace, mcClosingBraceExpected = smcLineJournalEntryEndDelimiterWasExpected, mcOpeningBraceNotExpectedWhenNested = smcLineBeginsWithJournalEntryBeginningDelimiterInWrongPlaceInJournalEntry,
      smcLeftBraceMissing = smcObjectListBeginningDelimiterIsMissing, smcRightBraceMissing = smcObjectListEndDelimiterIsMissing, smcBracesInWrongOrder = smcObjectListDelimitersInWrongOrder, smcQuoteNotClosed = smcOddNumberOfQuotationMarksNoSieSymbolForDoubleQuteExists, smcEscapedQuoteNotClosed = smcOddNumberOfQuotationMarksSieSymbolForDoubleQuteExists, smcOddNumberOfObjectListElements = smcOddNumberOfItemsInObjectList, smcSameObjectTypeUsedMoreThanOnce = smcMultipleOccurrencesOfSameObjectTypeInLedgerEntry,
      /// <summary>
      /// scReaderStoppedByUser takes ordinal 43, the value of
      /// smcLastFinancialYearDatesByRequestOfTheUserWasTheReadingCancelled, not ordinal 44 of the
      /// chart-of-accounts cancellation.
      /// </summary>
      smcIncorrectSieType = smcSieTypeInvalid, smcSieTypeNotExpected = smcWrongSieType, smcSieTypeConsideredAsSieType4 = smcNotSieType4ButContainsJournalEntriesHasBeenRead, scReaderStoppedByUser = smcLastFinancialYearDatesByRequestOfTheUserWasTheReadingCancelled,
      sm00045 = smcNoFinancialYearsExist, sm00046 = smcLastFinancialYearDoesNotExist, sm00047 = smcFinancialYearNumberInterruption, sm00048 = smcFinancialYearNumberInterruptionButWeHandledThat, sm00049 = smcSeveralEqualFinancialYearNumbers, smcAccountNumberIsTooLong = smcTooLongAccountNumbersExist,
      smcObjectListTooLong = smcMoreThanOneObjectInObjectList, smcObjectListIncomplete = smcOneItemInsteadOfTwoInObjectList, smcInvalidFlagValue = smcImportFlagInvalid, mcFlagRecordNotExpected = smcImportFlagInWrongPartOfFile
      // 001's names: the message number is the code's ordinal (as sm00045..sm00049 above)
      , um00003 = smcFileIsNotASieFile, um00004 = smcFileContainsAsciiCodeZero, um00005 = smcCannotReadSieFile, um00006 = smcSieFileDoesNotExist,
      um00007 = smcSieFileIsEmpty, um00014 = smcWrongSieTypeNoSieTypeRecordItIsSieType1, um00020 = smcCheckSumExaminedIsInvalid,
      /// <summary>
      /// For example, um00027 is smcSpecifiedNumberOfNonSieLinesReached, ordinal 27, whose bit is
      /// 134217728, and um00050 is smcTooLongAccountNumbersExist, ordinal 50.
      /// </summary>
      um00027 = smcSpecifiedNumberOfNonSieLinesReached, um00039 = smcMultipleOccurrencesOfSameObjectTypeInLedgerEntry, um00041 = smcWrongSieType,
      um00045 = smcNoFinancialYearsExist, um00046 = smcLastFinancialYearDoesNotExist, um00047 = smcFinancialYearNumberInterruption,
      um00049 = smcSeveralEqualFinancialYearNumbers, um00050 = smcTooLongAccountNumbersExist
    };

    /// <summary>
    /// Declared with no access modifier, so it is internal to the assembly. Unlike the other enums
    /// here, it carries no TUnitNameAttribute. gNeuter is ordinal 0 and therefore the default.
    /// </summary>
    enum TGender : byte { gNeuter, gNonNeuter };

    /// <summary>
    /// Six event kinds with ordinals 0 to 5 in the listed order. meInformation, at 0, is the value
    /// an unassigned field holds, and meOther is last at 5.
    /// </summary>
    [TUnitNameAttribute("SieReaderMessagesUnit")]
    public enum TSieMessageEvent : byte {
        meInformation, meProcessedLineDespiteSomeInvalidData, meCouldNotProcessLineAtAll,
        meFileProcessingAborted, meCouldNotProcessFileAtAll, meOther
    };

    /// <summary>
    /// Five message types whose ordinals run from 0 (smtIgnore) to 4 (smtCriticalError) in the
    /// listed order. Any ordinal comparison follows that order; for example, &gt;=
    /// smtHighImportanceError picks the last two.
    /// </summary>
    [TUnitNameAttribute("SieReaderMessagesUnit")]
    public enum TSieMessageType : byte {
        smtIgnore, smtInformation, smtLowImportanceError, smtHighImportanceError, smtCriticalError
    };
    #endregion //CENTRAL TYPE DEFINITIONS
}
