/*
 * Checks SIE import lines one at a time and tracks where the reader is in the file's fixed order
 * of sections. CheckValidLine looks at the first character of FCurrentLine and at the previous
 * non-empty, non-comment line. From these it reports stray text, misplaced braces and records that
 * do not belong inside a brace block, and it sets FStopProcessingFile at the fiftieth counted
 * non-record line. CheckAndSetFilePart sorts a keyword into a record group and moves
 * FCurrentFilePart forward through flag, checksum, identification, chart of accounts,
 * balance/journal and closing checksum, reporting out-of-order keywords. Both methods report
 * through FSieReaderMessages and read FNested, FTokenList and FSieType4IIsAllowed without setting
 * them.
 */
using System;
using System.Security.Cryptography;
using Math = System.Math;
using Borland.Vcl.Units;
using Borland.Delphi.Classes;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace SieReaderPart2Unit
{
	[TUnitName("SieReaderPart2Unit")]
	public partial class TSieReader2 : IDisposable
	{
		internal SieReaderMessagesUnit.TSieReaderMessages FSieReaderMessages;
		internal SieWaitFormUnit.TSieWaitForm FSieWaitForm;
		internal bool FAttemptToUseUndefinedObjectOrObjectTypeHasBeenDone;
		internal bool FDoCodePageConversion;
		internal TStrings FObjectList;
		/// <summary>
		/// True while inside a brace block; CheckValidLine then rejects '{' and expects only
		/// #TRANS, #RTRANS, #BTRANS, #PROSA, #COMMENT or '}'.
		/// </summary>
		internal bool FNested;
		internal TStrings FSieFile;
		internal TStrings FTokenList;
		internal bool FCheckSumShallBeCalculated;
		/// <summary>
		/// CheckValidLine reads this line's first character, so it must not be empty when that
		/// method is called.
		/// </summary>
		internal string FCurrentLine;
		internal string FStrCurrentLineNumber;
		/// <summary>
		/// Only ever moved forward by CheckAndSetFilePart; from sfpNone only a flag keyword
		/// advances it.
		/// </summary>
		internal TSieFilePart FCurrentFilePart;
		/// <summary>
		/// Counts non-record lines except those tolerated after a text-field record; reaching 50
		/// stops processing.
		/// </summary>
		internal int FNonSieLineCount;
		/// <summary>
		/// Counts every non-record line and is used only as the figure shown in the too-many-lines
		/// message.
		/// </summary>
		internal int FNonSieLineCountForMessageOnly;
		internal int FUnknownKeyWordCount;
		internal bool FACurrentJournalEntryExists;
		internal bool FCurrentJournalEntryIsSaved;
		internal bool FLastRecordTypeWasARecordTypeContainingATextField;
		/// <summary>
		/// Reset by every line that starts with '#', '{' or '}', so it holds the length of the
		/// current run of non-record lines.
		/// </summary>
		internal int FNonSieLineCountSinceLastRecordTypeContainingATextField;
		internal bool FPeriodBudgetRecordFound;
		internal bool FDiscardNextNormalLedgerEntryRecord;
		/// <summary>
		/// Set by CheckValidLine when FNonSieLineCount reaches exactly 50.
		/// </summary>
		internal bool FStopProcessingFile;
		internal bool FAtLeastOneAccountNameRecordExists;
		internal bool FAtLeastOneAccountNumberIsTooLong;
		internal bool FAtLeastOneOccurrenceOfSameObjectTypeError;
		internal SieReaderTypesUnit.TSetOfSieTypes FExpectedSieTypes;
		internal bool FOptionDefineNotDefinedAccountsIfUsed;
		internal bool FOptionDefineNotDefinedReservedObjectTypesIfUsed;
		internal bool FOptionDefineNotDefinedNonReservedObjectTypesIfUsed;
		internal bool FOptionDefineNotDefinedFinancialYearsIfUsed;
		internal bool FOptionDefineNotDefinedFinancialYearsIfYearNumberInterruptionsExist;
		internal bool FOptionAskUserForLastFinancialYearIfUsedAndNotDefined;
		internal bool FOptionMakeJournalEntryIdsUniqueWithinJournalsWithinYears;
		internal bool FOptionMakeAlsoEmptyJournalEntryIdsUniqueWithinJournalsWithinYears;
		internal bool FOptionDetectIfCodePageConversionShallBeDoneByLookingInTheWholeFile;
		internal bool FOptionMakeCodePageConversionIfBothCodePagesOccursWithoutAskingUser;
		internal bool FOptionDoNotMakeCodePageConversionIfBothCodePagesOccursWithoutAskingUser;
		internal bool FOptionDetectIfCodePageConversionShallBeDoneByLookingInTheFormatRecord;
		internal bool FOptionAllowCodePageConversionSymbolsInTheFormatRecord;
		internal bool FOptionAskUserForChartOfAccountsTypeAlways;
		internal bool FOptionAskUserForChartOfAccountsTypeWhenNotSure;
		internal bool FOptionChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong;
		internal bool FOptionAllowSomeWellThoughtOutNonStandardObjectTypeNames;
		internal bool FOptionConsiderAsSieType4WhenNoSieTypeRecordExistsAndJournalEntriesExist;
		internal bool FOptionConsiderAsSieType4WhenWrongSieTypeAndJournalEntriesExist;
		internal bool FOptionDoNotReadIfSieType4OnlyExpectedTypeAndIsSieType4AndNoJournalEntriesExist;
		internal bool FOptionDoNotReadAccountingObjectInformation;
		internal bool FOptionDoNotReadJournalEntries;
		internal bool FOptionDoNotReadLedgerEntriesWithDateOutsideFinancialYear;
		internal bool FOptionDoNotMoveResultAccountBalancesToOpeningAndClosingBalances;
		internal bool FOptionAllowSRUCodesForAllAccountClasses;
		internal string FAllowedSpecialAccountNumbers;
		internal string FAllowedSpecialSRUCodes;
		internal bool FShowWaitForm;
		internal bool FShowHelpButton;
		internal bool FUse16ColorIcons;
		internal string FHelpTopicIdForChartOfAccountsTypeForm;
		internal string FHelpTopicIdForCodePageConversionForm;
		internal string FHelpTopicIdForLastFinancialYearDatesForm;
		internal bool FJournalEntriesExist;
		/// <summary>
		/// Widens CheckAndSetFilePart: balance records may follow identification directly, and a
		/// closing checksum may follow identification or chart records.
		/// </summary>
		internal bool FSieType4IIsAllowed;
		internal TCRCCalculator FCRC;
		internal string FBeginningDateForLastYear;
		internal string FEndDateForLastYear;
		internal string FCurrentJournalEntrysJournalId;
		internal string FCurrentJournalEntrysId;
		internal string FStrCurrentJournalEntrysJournalEntryDate;
		internal TDateTime FCurrentJournalEntrysFinancialYearBeginningDate;
		internal TDateTime FCurrentJournalEntrysFinancialYearEndDate;
		internal int FOldJournalEntryCount;
		internal bool FCurrentJournalEntryIsOld;
		internal string FAdjustedObjectType1NameNonStandardVariants;
		internal bool FAllowedSpecialAccountNumbersAreRestrictedToNumericalValues;
		internal int FAllowedSpecialAccountNumbersMinLength;
		internal int FAllowedSpecialAccountNumbersMaxLength;
		internal string FAdjustDecimalSymbolLastIn;
		internal string FAdjustDecimalSymbolLastOut;
		internal bool FNorSieTypeBugCanOccurAsRegardsProgramRecord;
		internal bool FUseSpecialTreatment1;
		internal bool FUseSpecialTreatment2;
		protected internal bool Disposed_;



/// <summary>
/// Returns false for a non-record line, an unexpected '}' outside a block or a '{' inside one;
/// other brace problems are only reported and still return true.
/// </summary>
internal bool CheckValidLine(string APreviousNonEmptyNonCommentLine) {
	bool result = false;
	bool CountTheLine = false;
	int PosStart = 0, Count_ = 0;
	string sL = null;

	result = true;
	// A valid line must start with '#', '{' or '}'; anything else is treated as stray text.
	if (FCurrentLine[1 - 1] != '#' && FCurrentLine[1 - 1] != '{' 
		 && FCurrentLine[1 - 1] != '}') {
		result = false;
		FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mcErrorInLine, FStrCurrentLineNumber, "#", "{", "}", FCurrentLine);
		++FNonSieLineCountForMessageOnly;
		// Stray lines right after a text-field record may be wrapped text, so only the 26th and
		// later lines of such a run are counted.
		if (FLastRecordTypeWasARecordTypeContainingATextField) {
			CountTheLine = false;
			++FNonSieLineCountSinceLastRecordTypeContainingATextField;
			if (FNonSieLineCountSinceLastRecordTypeContainingATextField > 25) {
				CountTheLine = true;
			}
		}
		else {
			CountTheLine = true;
		}
		if (CountTheLine) {
			++FNonSieLineCount;
			// The test is for equality, so the stop message is added once even if more stray lines
			// are checked afterwards.
			if (FNonSieLineCount == 50) {
				FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mcTooManyNonSieLinesShouldNotBeDone, FStrCurrentLineNumber, Borland.Vcl.Units.SysUtils.IntToStr(FNonSieLineCountForMessageOnly));
				FStopProcessingFile = true;
			}
		}
	}
	else {
		FNonSieLineCountSinceLastRecordTypeContainingATextField = 0;
		sL = Borland.Vcl.Units.SysUtils.UpperCase(FCurrentLine, Borland.Vcl.TLocaleOptions.loUserLocale);
		// 6 and 8 are the lengths of "#PROSA" and "#COMMENT"; Math.Min keeps Substring from
		// throwing on shorter lines, e.g. "#RES" is compared whole.
		PosStart = 6;
		Count_ = 8;
		if (!FNested) {
			if (FCurrentLine[1 - 1] == '}') {
				FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mcClosingBraceNotExpected, FStrCurrentLineNumber, "}", FCurrentLine);
				result = false;
			}
			// Outside a block, '{' is only expected directly after a #VER or #VOUCHER line;
			// elsewhere it is reported but still accepted.
			if (FCurrentLine[1 - 1] == '{' && Borland.Vcl.Units.SysUtils.UpperCase(APreviousNonEmptyNonCommentLine, Borland.Vcl.TLocaleOptions.loUserLocale).Pos("#VER") != 1 
				 && Borland.Vcl.Units.SysUtils.UpperCase(APreviousNonEmptyNonCommentLine, Borland.Vcl.TLocaleOptions.loUserLocale).Pos("#VOUCHER") != 1) {
				FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mcOpeningBraceNotExpected, FStrCurrentLineNumber, "{", FCurrentLine);
			}
			if (FCurrentLine[1 - 1] != '{') {
				// After #VER or #VOUCHER a block is due, so a line other than '{', #PROSA or
				// #COMMENT is reported, e.g. "#TRANS" straight after "#VER A 1".
				if (Borland.Vcl.Units.SysUtils.UpperCase(APreviousNonEmptyNonCommentLine, Borland.Vcl.TLocaleOptions.loUserLocale).Pos("#VER") == 1 || Borland.Vcl.Units.SysUtils.UpperCase(APreviousNonEmptyNonCommentLine, Borland.Vcl.TLocaleOptions.loUserLocale).Pos("#VOUCHER") == 1) {
					if (Borland.Delphi.Systems.Utility.ssNE(sL.Substring(1 - 1, Math.Min(PosStart, sL.Length)), "#PROSA") && Borland.Delphi.Systems.Utility.ssNE(sL.Substring(1 - 1, Math.Min(Count_, sL.Length)), "#COMMENT")) {
						FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mcNoOpeningBraceExpected, FStrCurrentLineNumber, "{", FCurrentLine);
					}
				}
			}
		}
		else {
			if (FCurrentLine[1 - 1] == '{') {
				FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mcOpeningBraceNotExpectedWhenNested, FStrCurrentLineNumber, "{", FCurrentLine);
				result = false;
			}
			// Inside a block, lines other than '}', the three transaction records, #PROSA and
			// #COMMENT are reported as a missing closing brace.
			if (FCurrentLine[1 - 1] != '}' && sL.Pos("#TRANS") != 1 
				 && sL.Pos("#RTRANS") != 1 && sL.Pos("#BTRANS") != 1 && Borland.Delphi.Systems.Utility.ssNE(sL.Substring(1 - 1, Math.Min(PosStart, sL.Length)), "#PROSA")) {
				if (Borland.Delphi.Systems.Utility.ssNE(sL.Substring(1 - 1, Math.Min(Count_, sL.Length)), "#COMMENT")) {
					FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mcClosingBraceExpected, FStrCurrentLineNumber, "}", FCurrentLine);
				}
			}
			// An #RTRANS line must be followed by a #TRANS line; anything else is reported as a
			// structure error.
			if (sL.Pos("#TRANS") != 1 && Borland.Vcl.Units.SysUtils.UpperCase(APreviousNonEmptyNonCommentLine, Borland.Vcl.TLocaleOptions.loUserLocale).Pos("#RTRANS") == 1) {
				FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mcErrorInFileStructure, FTokenList.Text);
			}
		}
	}
	return result;
}

/// <summary>
/// Expects the keyword in upper case without '#', since each list holds bare upper-case names;
/// keywords in none of the lists leave the part unchanged without a message.
/// </summary>
internal void CheckAndSetFilePart(string AKeyWord) {
	// Each lookup searches a comma-wrapped list for ",KEYWORD,"; a keyword holding a comma could
	// span two entries, so such keywords are skipped.
	if (AKeyWord.Pos(",") == 0) {
		// The wrapping commas make matches exact: ",FLAG," is found as its own entry and not
		// inside ",FLAGGA,".
		if ((",FLAGGA,FLAG,").Pos(("," + AKeyWord + ",")) != 0) {
			if (FCurrentFilePart == TSieFilePart.sfpNone) {
				FCurrentFilePart = TSieFilePart.sfpFlagRecord;
			}
			else {
				FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mcFlagRecordNotExpected, FTokenList.Text);
			}
		}
		else if ((",KSUMMA,CRC,").Pos(("," + AKeyWord + ",")) != 0) {
			// A checksum straight after the flag opens the file; after balance records it closes
			// it, and any other position is an error.
			if (FCurrentFilePart == TSieFilePart.sfpFlagRecord) {
				FCurrentFilePart = TSieFilePart.sfpFirstCheckSumRecord;
			}
			else if (!FSieType4IIsAllowed && FCurrentFilePart == TSieFilePart.sfpBalanceAndJournalEntryRecords || FSieType4IIsAllowed && (FCurrentFilePart == TSieFilePart.sfpBalanceAndJournalEntryRecords || FCurrentFilePart == TSieFilePart.sfpChartOfAccountsRecords || FCurrentFilePart == TSieFilePart.sfpIdentificationRecords)) {
				FCurrentFilePart = TSieFilePart.sfpSecondCheckSumRecord;
			}
			else {
				FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mcErrorInFileStructure, FTokenList.Text);
			}
		}
		else if ((",PROGRAM,FORMAT,GEN,SIETYP,PROSA,FTYP,FNR,ORGNR,BKOD,ADRESS,FNAMN,RAR,TAXAR,OMFATTN,KPTYP,VALUTA,SIETYPE,COMMENT,CLIENTID,ORGID,CTYPE,ADDRESS,CNAME,FINANCEYR,FISCALYR,").Pos(("," + AKeyWord + ",")) != 0) {
			// Identification records may follow the flag with or without a first checksum, so a
			// file can begin FLAGGA, PROGRAM.
			if (FCurrentFilePart == TSieFilePart.sfpFirstCheckSumRecord || FCurrentFilePart == TSieFilePart.sfpFlagRecord) {
				FCurrentFilePart = TSieFilePart.sfpIdentificationRecords;
			}
			else if (( Borland.Delphi.Systems.Utility.ssNE(AKeyWord, "PROSA") && Borland.Delphi.Systems.Utility.ssNE(AKeyWord, "COMMENT")) || FCurrentFilePart != TSieFilePart.sfpChartOfAccountsRecords && FCurrentFilePart != TSieFilePart.sfpBalanceAndJournalEntryRecords) {
				if (FCurrentFilePart != TSieFilePart.sfpIdentificationRecords) {
					FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mcErrorInFileStructure, FTokenList.Text);
				}
			}
		}
		else if ((",KONTO,KTYP,ENHET,SRU,DIM,UNDERDIM,OBJEKT,ACCOUNT,XREF,").Pos(("," + AKeyWord + ",")) != 0) {
			if (FCurrentFilePart == TSieFilePart.sfpIdentificationRecords) {
				FCurrentFilePart = TSieFilePart.sfpChartOfAccountsRecords;
			}
			else if (((",OBJEKT,DIM,UNDERDIM,").Pos(("," + AKeyWord + ",")) == 0 || FCurrentFilePart != TSieFilePart.sfpBalanceAndJournalEntryRecords || FAttemptToUseUndefinedObjectOrObjectTypeHasBeenDone) && FCurrentFilePart != TSieFilePart.sfpChartOfAccountsRecords) {
					FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mcErrorInFileStructure, FTokenList.Text);
			}
		}
		else if ((",IB,UB,OIB,OUB,RES,PSALDO,PBUDGET,VER,TRANS,RTRANS,BTRANS,OPENBAL,CLOSEBAL,VOUCHER,").Pos(("," + AKeyWord + ",")) != 0) {
			// Balance and journal keywords start their section after chart records, or also after
			// identification when type 4I is allowed; once started they are accepted silently.
			if (!FSieType4IIsAllowed && FCurrentFilePart == TSieFilePart.sfpChartOfAccountsRecords || FSieType4IIsAllowed && (FCurrentFilePart == TSieFilePart.sfpChartOfAccountsRecords || FCurrentFilePart == TSieFilePart.sfpIdentificationRecords)) {
				FCurrentFilePart = TSieFilePart.sfpBalanceAndJournalEntryRecords;
			}
			else if (FCurrentFilePart != TSieFilePart.sfpBalanceAndJournalEntryRecords) {
				FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mcErrorInFileStructure, FTokenList.Text);
			}
		}
	}
}
	}
}
