/*
 * Declares the SIE reader's option and type vocabulary. It holds the reader options as an enum and
 * as a 32-bit flag set, the SIE types as an enum and as a byte flag set, a wider SIE type enum
 * with an unknown value, and a delegate that approves a file by its name. In both flag sets, the
 * bit for a member is 1 shifted left by its enum ordinal.
 */
using System;

using Borland.Delphi;

namespace SieReaderTypesUnit
{
    /// <summary>
    /// Ordinals run 0 to 24 in the listed order, and TSieReaderOptions turns each into a bit, so a
    /// new option has to be added to both at the same place. Unlike the other types here, this enum
    /// has no TUnitNameAttribute.
    /// </summary>
    public enum TSieReaderOption : byte {
        sroDefineNotDefinedAccountsIfUsed,
        sroDefineNotDefinedReservedObjectTypesIfUsed,
        sroDefineNotDefinedNonReservedObjectTypesIfUsed,
        sroDefineNotDefinedFinancialYearsIfUsed,
        sroDefineNotDefinedFinancialYearsIfYearNumberInterruptionsExist,
        sroAskUserForLastFinancialYearIfUsedAndNotDefined,
        sroMakeJournalEntryIdsUniqueWithinJournalsWithinYears,
        sroMakeAlsoEmptyJournalEntryIdsUniqueWithinJournalsWithinYears,
        sroDetectIfCodePageConversionShallBeDoneByLookingInTheWholeFile,
        sroMakeCodePageConversionIfBothCodePagesOccursWithoutAskingUser,
        sroDoNotMakeCodePageConversionIfBothCodePagesOccursWithoutAskingUser,
        sroDetectIfCodePageConversionShallBeDoneByLookingInTheFormatRecord,
        sroAllowCodePageConversionSymbolsInTheFormatRecord,
        sroAskUserForChartOfAccountsTypeAlways,
        sroAskUserForChartOfAccountsTypeWhenNotSure,
        sroChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong,
        sroAllowSomeWellThoughtOutNonStandardObjectTypeNames,
        sroConsiderAsSieType4WhenNoSieTypeRecordExistsAndJournalEntriesExist,
        sroConsiderAsSieType4WhenWrongSieTypeAndJournalEntriesExist,
        sroDoNotReadIfSieType4OnlyExpectedTypeAndIsSieType4AndNoJournalEntriesExist,
        sroDoNotReadAccountingObjectInformation,
        sroDoNotReadJournalEntries,
        sroDoNotReadLedgerEntriesWithDateOutsideFinancialYear,
        sroDoNotMoveResultAccountBalancesToOpeningAndClosingBalances,
        sroAllowSRUCodesForAllAccountClasses
    }

    [TUnitNameAttribute("SieReaderTypesUnit")]
    public delegate bool TApproveSieFileFunction(String ASieFileName);

    [Serializable]
    [TUnitNameAttribute("SieReaderTypesUnit")]
    [Flags]
    [TSetElementTypeAttribute(typeof(TSieType))]
    public enum TSetOfSieTypes : byte {
        /// <summary>
        /// stSieType4E and stSieType4I are bits 8 and 16 (ordinals 3 and 4), so stObject and its
        /// aliases all equal 1 + 2 + 4 + 8, which is 15.
        /// </summary>
        stSieType1 = 1, stSieType2 = 2, stSieType3 = 4, stSieType4E = 8, stSieType4I = 16,
        // 001's names (TSieFileReader) for the contents a full import expects (objects, projects, currencies): every SIE type
        // an export holds (4E; a reader expects 4E or 4I, not both)
        stObject = stSieType1 | stSieType2 | stSieType3 | stSieType4E, stProject = stObject, stJournalEntryCurrencyAndQuantity = stObject, stCurrencyExchangeRate = stObject
    }

    /// <summary>
    /// A uint holds bits 0 to 31, and only 25 are used: sroAllowSRUCodesForAllAccountClasses,
    /// ordinal 24, is 16777216. Nothing in the type keeps opposite options apart. For example, the
    /// two code page conversion options at 512 and 1024 can both be set together, giving 1536.
    /// </summary>
    [Serializable]
    [TUnitNameAttribute("SieReaderTypesUnit")]
    [Flags]
    [TSetElementTypeAttribute(typeof(TSieReaderOption))]
    public enum TSieReaderOptions : uint {
        sroDefineNotDefinedAccountsIfUsed = 1,
        sroDefineNotDefinedReservedObjectTypesIfUsed = 2,
        sroDefineNotDefinedNonReservedObjectTypesIfUsed = 4,
        sroDefineNotDefinedFinancialYearsIfUsed = 8,
        sroDefineNotDefinedFinancialYearsIfYearNumberInterruptionsExist = 16,
        sroAskUserForLastFinancialYearIfUsedAndNotDefined = 32,
        sroMakeJournalEntryIdsUniqueWithinJournalsWithinYears = 64,
        sroMakeAlsoEmptyJournalEntryIdsUniqueWithinJournalsWithinYears = 128,
        sroDetectIfCodePageConversionShallBeDoneByLookingInTheWholeFile = 256,
        sroMakeCodePageConversionIfBothCodePagesOccursWithoutAskingUser = 512,
        sroDoNotMakeCodePageConversionIfBothCodePagesOccursWithoutAskingUser = 1024,
        sroDetectIfCodePageConversionShallBeDoneByLookingInTheFormatRecord = 2048,
        sroAllowCodePageConversionSymbolsInTheFormatRecord = 4096,
        sroAskUserForChartOfAccountsTypeAlways = 8192,
        sroAskUserForChartOfAccountsTypeWhenNotSure = 16384,
        sroChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong = 32768,
        sroAllowSomeWellThoughtOutNonStandardObjectTypeNames = 65536,
        sroConsiderAsSieType4WhenNoSieTypeRecordExistsAndJournalEntriesExist = 131072,
        sroConsiderAsSieType4WhenWrongSieTypeAndJournalEntriesExist = 262144,
        sroDoNotReadIfSieType4OnlyExpectedTypeAndIsSieType4AndNoJournalEntriesExist = 524288,
        sroDoNotReadAccountingObjectInformation = 1048576,
        sroDoNotReadJournalEntries = 2097152,
        sroDoNotReadLedgerEntriesWithDateOutsideFinancialYear = 4194304,
        sroDoNotMoveResultAccountBalancesToOpeningAndClosingBalances = 8388608,
        sroAllowSRUCodesForAllAccountClasses = 16777216
    }

    /// <summary>
    /// Five SIE types with ordinals 0 to 4, which TSetOfSieTypes turns into bits 1 to 16.
    /// </summary>
    [TUnitNameAttribute("SieReaderTypesUnit")]
    public enum TSieType : byte {
        stSieType1, stSieType2, stSieType3, stSieType4E, stSieType4I
    }

    /// <summary>
    /// The ordinals are shifted against TSieType: sti4auSieType1 is 1 where stSieType1 is 0, and a
    /// plain type 4 sits between 3 and 4E. So converting between them needs a mapping, not a cast.
    /// sti4auSieTypeUnknown, at 0, is the default.
    /// </summary>
    [TUnitNameAttribute("SieReaderTypesUnit")]
    public enum TSieTypeInc4AndUnknown : byte {
        sti4auSieTypeUnknown, sti4auSieType1, sti4auSieType2, sti4auSieType3, sti4auSieType4, sti4auSieType4E, sti4auSieType4I
    }
}
