/*
 * Loads one SIE file into a TSieModel and records errors, warnings and information in a
 * TSieReaderMessages object instead of throwing them. LoadFromFile first resets the reader's
 * per-file state fields and copies each option flag into its own boolean. It then checks the
 * expected SIE types and the file, loads all lines and makes a first pass that only looks for
 * record keywords and code-page characters. Based on that pass it may add an assumed SIE type to
 * the model, raise errors or ask the user about code-page conversion. A second pass sends every
 * non-empty line through CheckValidLine and ProcessLine while tracking brace blocks, and ends with
 * end-of-file checks, ValidateAfterProcessingFile and a message sort, while a finally block
 * restores the cursor and any main form this call disabled.
 */
namespace SieReaderPart2Unit {
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SieModelUnit;
    using SieReaderTypesUnit;
    using SieReaderMessagesUnit;
    using SieFileInformationUnit;
    using SieWaitFormUnit;
    using DelphiSystem = Borland.Delphi.Units.System;
    
    
    /// <summary>
    ///  Reads a SIE-file that confirm to SIE file structure version 4. This means
    ///  that this file can handle all different SIE file types. The procedure can
    ///  be used for detecting the SIE file type and all existing records are handled.
    /// </summary>
    [TUnitName("SieReaderPart2Unit")]
    public partial class TSieReader2 : IDisposable {
        #region UnitProcedures
        /// <summary>
        ///  Reads a SIE file.
        /// </summary>
        /// <param name="ASieFileName">
        ///  The name of the qualified SIE file to read.
        /// </param>
        /// <param name="AExpectedSieTypes">
        ///  A set containing the sought SIE type(s).
        /// </param>
        /// <param name="ASieModel">
        ///  An object that contains the model from which the TSieReader object gets the information
        ///  that decides the behaviour for the SIE file processing and holds the compiled information
        ///  from the records in the SIE file.
        /// </param>
        /// <param name="ASieReaderMessages">
        ///  TSieReaderMessges object for collecting resulting messages for the reading process
        ///  (messages for errors and warnings).
        /// </param>
        /// <param name="ASieReaderOptions">
        ///  The set of options for the reader (see type TSieReaderOptions declaration for more
        ///  information).
        /// </param>
        /// <param name="AAllowedSpecialAccountNumbers">
        ///  A comma separated list of account numbers that are allowed even though they contain
        ///  characters other than digits.
        /// </param>
        /// <param name="AAllowedSpecialSRUCodes">
        ///  A comma separated list of SRU codes that are allowed even though they contain
        ///  characters other than digits.
        /// </param>
        /// <param name="AShowWaitForm">
        ///  If the value of AShowWaitForm parameter is true, then the
        ///  wait form shows up, else not.
        /// </param>
        /// <param name="AShowHelpButton">
        ///  True if the help button should be reachable in the forms if wished for help, false
        ///  otherwise.
        /// </param>
        /// <param name="AUse16ColorIcons">
        ///  If AUse16ColorIcons is true 16-indexed color small icons shall be used, otherwise,
        ///  256-indexed color small icons are used.
        /// </param>
        /// <param name="AHelpTopicIdForChartOfAccountsTypeForm">
        ///  The internal help topic id for the help file for the chart of accounts type form.
        /// </param>
        /// <param name="AHelpTopicIdForCodePageConversionForm">
        ///  The internal help topic id for the help file for the code page conversion form.
        /// </param>
        /// <param name="AHelpTopicIdForLastFinancialYearDatesForm">
        ///  The internal help topic id for the help file for the last financial year dates form.
        /// </param>
        public void LoadFromFile(
            [In] string ASieFileName, 
            [In] TSetOfSieTypes AExpectedSieTypes, 
            ref TSieModel ASieModel, 
            ref TSieReaderMessages ASieReaderMessages, 
            [In] TSieReaderOptions ASieReaderOptions, 
            [In] string AAllowedSpecialAccountNumbers, 
            [In] string AAllowedSpecialSRUCodes, 
            bool AShowWaitForm, 
            bool AShowHelpButton, 
            bool AUse16ColorIcons, 
            [In] string AHelpTopicIdForChartOfAccountsTypeForm, 
            [In] string AHelpTopicIdForCodePageConversionForm, 
            [In] string AHelpTopicIdForLastFinancialYearDatesForm) {
            // Every per-file flag and counter is reset here so one TSieReader2 instance can load
            // several files in turn; the record handlers reached through ProcessLine read and
            // update these fields, so a value left from an earlier load would change how the next
            // file is interpreted.
            FNested = false;
            FCurrentFilePart = TSieFilePart.sfpNone;
            FCheckSumShallBeCalculated = false;
            FNonSieLineCount = 0;
            FNonSieLineCountForMessageOnly = 0;
            FUnknownKeyWordCount = 0;
            FACurrentJournalEntryExists = false;
            FCurrentJournalEntryIsSaved = false;
            FCurrentJournalEntryIsOld = false;
            FLastRecordTypeWasARecordTypeContainingATextField = false;
            FNonSieLineCountSinceLastRecordTypeContainingATextField = 0;
            FPeriodBudgetRecordFound = false;
            FDiscardNextNormalLedgerEntryRecord = false;
            FStopProcessingFile = false;
            FAttemptToUseUndefinedObjectOrObjectTypeHasBeenDone = false;
            FDoCodePageConversion = true;
            FAtLeastOneAccountNameRecordExists = false;
            FAtLeastOneAccountNumberIsTooLong = false;
            FAtLeastOneOccurrenceOfSameObjectTypeError = false;
            FJournalEntriesExist = false;
            FOldJournalEntryCount = 0;
            // Each option below is taken by masking ASieReaderOptions with its own flag, so every
            // option is independent; mutually exclusive pairs, such as the make and do-not-make
            // code-page conversion options, can both end up true, and then the order of the tests
            // further down decides which one wins.
            FExpectedSieTypes = AExpectedSieTypes;
            FOptionDefineNotDefinedAccountsIfUsed = ((ASieReaderOptions & TSieReaderOptions.sroDefineNotDefinedAccountsIfUsed) 
                        != 0);
            FOptionDefineNotDefinedReservedObjectTypesIfUsed = ((ASieReaderOptions & TSieReaderOptions.sroDefineNotDefinedReservedObjectTypesIfUsed) 
                        != 0);
            FOptionDefineNotDefinedNonReservedObjectTypesIfUsed = ((ASieReaderOptions & TSieReaderOptions.sroDefineNotDefinedNonReservedObjectTypesIfUsed) 
                        != 0);
            FOptionDefineNotDefinedFinancialYearsIfUsed = ((ASieReaderOptions & TSieReaderOptions.sroDefineNotDefinedFinancialYearsIfUsed) 
                        != 0);
            FOptionDefineNotDefinedFinancialYearsIfYearNumberInterruptionsExist = ((ASieReaderOptions & TSieReaderOptions.sroDefineNotDefinedFinancialYearsIfYearNumberInterruptionsExist) 
                        != 0);
            FOptionAskUserForLastFinancialYearIfUsedAndNotDefined = ((ASieReaderOptions & TSieReaderOptions.sroAskUserForLastFinancialYearIfUsedAndNotDefined) 
                        != 0);
            FOptionMakeJournalEntryIdsUniqueWithinJournalsWithinYears = ((ASieReaderOptions & TSieReaderOptions.sroMakeJournalEntryIdsUniqueWithinJournalsWithinYears) 
                        != 0);
            FOptionMakeAlsoEmptyJournalEntryIdsUniqueWithinJournalsWithinYears = ((ASieReaderOptions & TSieReaderOptions.sroMakeAlsoEmptyJournalEntryIdsUniqueWithinJournalsWithinYears) 
                        != 0);
            FOptionDetectIfCodePageConversionShallBeDoneByLookingInTheWholeFile = ((ASieReaderOptions & TSieReaderOptions.sroDetectIfCodePageConversionShallBeDoneByLookingInTheWholeFile) 
                        != 0);
            FOptionMakeCodePageConversionIfBothCodePagesOccursWithoutAskingUser = ((ASieReaderOptions & TSieReaderOptions.sroMakeCodePageConversionIfBothCodePagesOccursWithoutAskingUser) 
                        != 0);
            FOptionDoNotMakeCodePageConversionIfBothCodePagesOccursWithoutAskingUser = ((ASieReaderOptions & TSieReaderOptions.sroDoNotMakeCodePageConversionIfBothCodePagesOccursWithoutAskingUser) 
                        != 0);
            FOptionDetectIfCodePageConversionShallBeDoneByLookingInTheFormatRecord = ((ASieReaderOptions & TSieReaderOptions.sroDetectIfCodePageConversionShallBeDoneByLookingInTheFormatRecord) 
                        != 0);
            FOptionAllowCodePageConversionSymbolsInTheFormatRecord = ((ASieReaderOptions & TSieReaderOptions.sroAllowCodePageConversionSymbolsInTheFormatRecord) 
                        != 0);
            FOptionAskUserForChartOfAccountsTypeAlways = ((ASieReaderOptions & TSieReaderOptions.sroAskUserForChartOfAccountsTypeAlways) 
                        != 0);
            FOptionAskUserForChartOfAccountsTypeWhenNotSure = ((ASieReaderOptions & TSieReaderOptions.sroAskUserForChartOfAccountsTypeWhenNotSure) 
                        != 0);
            FOptionChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong = ((ASieReaderOptions & TSieReaderOptions.sroChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong) 
                        != 0);
            FOptionAllowSomeWellThoughtOutNonStandardObjectTypeNames = ((ASieReaderOptions & TSieReaderOptions.sroAllowSomeWellThoughtOutNonStandardObjectTypeNames) 
                        != 0);
            FOptionConsiderAsSieType4WhenNoSieTypeRecordExistsAndJournalEntriesExist = ((ASieReaderOptions & TSieReaderOptions.sroConsiderAsSieType4WhenNoSieTypeRecordExistsAndJournalEntriesExist) 
                        != 0);
            FOptionConsiderAsSieType4WhenWrongSieTypeAndJournalEntriesExist = ((ASieReaderOptions & TSieReaderOptions.sroConsiderAsSieType4WhenWrongSieTypeAndJournalEntriesExist) 
                        != 0);
            FOptionDoNotReadIfSieType4OnlyExpectedTypeAndIsSieType4AndNoJournalEntriesExist = ((ASieReaderOptions & TSieReaderOptions.sroDoNotReadIfSieType4OnlyExpectedTypeAndIsSieType4AndNoJournalEntriesExist) 
                        != 0);
            FOptionDoNotReadAccountingObjectInformation = ((ASieReaderOptions & TSieReaderOptions.sroDoNotReadAccountingObjectInformation) 
                        != 0);
            FOptionDoNotReadJournalEntries = ((ASieReaderOptions & TSieReaderOptions.sroDoNotReadJournalEntries) 
                        != 0);
            FOptionDoNotReadLedgerEntriesWithDateOutsideFinancialYear = ((ASieReaderOptions & TSieReaderOptions.sroDoNotReadLedgerEntriesWithDateOutsideFinancialYear) 
                        != 0);
            FOptionDoNotMoveResultAccountBalancesToOpeningAndClosingBalances = ((ASieReaderOptions & TSieReaderOptions.sroDoNotMoveResultAccountBalancesToOpeningAndClosingBalances) 
                        != 0);
            FOptionAllowSRUCodesForAllAccountClasses = ((ASieReaderOptions & TSieReaderOptions.sroAllowSRUCodesForAllAccountClasses) 
                        != 0);
            // Spaces are removed everywhere, not only at the ends, so "12A, 13B" and "12A,13B"
            // give the same stored list; a blank argument gives an empty list.
            FAllowedSpecialAccountNumbers = SysUtils.StringReplace(SysUtils.Trim(AAllowedSpecialAccountNumbers), 
                    " ", SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll);
            FAllowedSpecialSRUCodes = SysUtils.StringReplace(SysUtils.Trim(AAllowedSpecialSRUCodes), 
                    " ", SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll);
            FShowWaitForm = AShowWaitForm;
            FShowHelpButton = AShowHelpButton;
            FUse16ColorIcons = AUse16ColorIcons;
            FHelpTopicIdForChartOfAccountsTypeForm = AHelpTopicIdForChartOfAccountsTypeForm;
            FHelpTopicIdForCodePageConversionForm = AHelpTopicIdForCodePageConversionForm;
            FHelpTopicIdForLastFinancialYearDatesForm = AHelpTopicIdForLastFinancialYearDatesForm;
            // Derived from what the caller expects rather than from the file content; it later
            // widens the set of file parts in which the file may end without an error.
            FSieType4IIsAllowed = ((FExpectedSieTypes & TSetOfSieTypes.stSieType4I) 
                        != 0);
            FBeginningDateForLastYear = SysUtils.EmptyStr;
            FEndDateForLastYear = SysUtils.EmptyStr;
            // FSieFile, which holds the file's lines in both passes below, is used after this
            // call, so this must run before any loading.
            CreateTempSieFile(this);
            FAdjustDecimalSymbolLastIn = "";
            FNorSieTypeBugCanOccurAsRegardsProgramRecord = false;
            // With the option on, a fixed comma separated list of accepted alternative names for
            // object type 1 is stored; with it off the list is empty.
            if (FOptionAllowSomeWellThoughtOutNonStandardObjectTypeNames) {
                FAdjustedObjectType1NameNonStandardVariants = "Department,Departm,Depart,Dep,Detachment,Detachm,Detach,Det,Division,Div,Section,Sect,Sec,Unit,Ward,Avdelning,Avdeln,Avdel,Avd,Avdeling,Afdeling";
            }
            else {
                FAdjustedObjectType1NameNonStandardVariants = SysUtils.EmptyStr;
            }
            // Local state for the scanning pass: CodePageSCE and CodePageUTF record whether the
            // character checks matched anywhere in the file, SieTypeRecordFound and
            // ProgramRecordFound stop their keyword tests after the first hit, and ErrorFound
            // gates every later stage.
            int I;
            int J;
            int LineCount;
            string StrTmp;
            bool IsValidLine;
            string PreviousLine = SysUtils.EmptyStr;
            bool CodePageSCE = false;
            bool CodePageUTF = false;
            bool SieTypeRecordFound = false;
            bool ProgramRecordFound = false;
            bool ErrorFound = false;
            bool MainFormDisabled;
            int CodePageConversionAnswer;
            // The current cursor is saved before the hourglass is set so the finally block can put
            // back exactly what the caller had.
            TCursor OldCursor = Forms.Screen.Cursor;
            Forms.Screen.Cursor = Controls.crHourGlass;
            // The main form is disabled only when it exists, is enabled and no modal form is open;
            // MainFormDisabled remembers whether this call did it, so the finally block re-enables
            // only a form it disabled itself and leaves a form the caller had disabled alone.
            if (((Forms.Application.MainForm != null) 
                        && (Forms.Application.MainForm.Enabled && (Forms.Application.ModalLevel == 0)))) {
                Forms.Application.MainForm.Enabled = false;
                MainFormDisabled = true;
            }
            else {
                MainFormDisabled = false;
            }
            try {
                // The caller's model and message list are kept in fields because the record
                // handlers reach them from there; the ref parameters themselves are never
                // reassigned here.
                FSieModel = ASieModel;
                FSieReaderMessages = ASieReaderMessages;
                // FExpectedSieTypes is a flag set and zero means no type was requested. For
                // example, passing stSieType4E together with stSieType4I adds the program-error
                // message and skips all reading, since ErrorFound stays true.
                if ((FExpectedSieTypes == 0) 
                            || (((FExpectedSieTypes & TSetOfSieTypes.stSieType4E) 
                            != 0) 
                            && ((FExpectedSieTypes & TSetOfSieTypes.stSieType4I) 
                            != 0))) {
                    // Program error, at least one SIE type is needed and 4E and 4I are not allowed together.
                    FSieReaderMessages.AddMessage(TSieMessageCode.smiErrorProgramErrorTwoHaveOneArgumentOrOneTooMuchInTheCall);
                    ErrorFound = true;
                }
                else if (SysUtils.FileExists(ASieFileName)) {
                    // Both results are checked independently, so a file can receive the
                    // not-a-SIE-file and the ASCII-zero errors together; the result object is
                    // freed in the finally block even when a check throws.
                    TSieFileInformationResult SieFileInformationResult = SieFileInformationUnit.Units.SieFileInformationUnit.SieFileInformation(ASieFileName, TSetOfWantedSieFileInformation.wsfiContainsAsciiCodeZero);
                    try {
                        if (!SieFileInformationResult.FileIsASieFile) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smiErrorFileIsNotASieFile, new string[] { ASieFileName });
                            ErrorFound = true;
                        }
                        if (SieFileInformationResult.ContainsAsciiCodeZero) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smiErrorFileContainsAsciiCodeZero);
                            ErrorFound = true;
                        }
                    }
                    finally {
                        SieFileInformationResult.Free();
                    }
                    if (!ErrorFound) {
                        try {
                            // The line break is determined from the file and assigned before
                            // LoadFromFile so the lines are split on the file's own separator. Any
                            // exception from either call is swallowed and reported only as the
                            // could-not-be-read message.
                            FSieFile.LineBreak = this.GetLineBreakFromFile(ASieFileName);
                            FSieFile.LoadFromFile(ASieFileName);
                        }
                        catch {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smiErrorFileContainsErrorsOrItCouldNotBeProperlyRead, 
                                    new string[] { ASieFileName });
                            ErrorFound = true;
                        }
                    }
                }
                else {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smiErrorFileNotFound, new string[] { ASieFileName });
                    ErrorFound = true;
                }
                if (!ErrorFound) {
                    // A wait form is shown only for files of at least 4000 lines and only when the
                    // caller asked for it; otherwise FSieWaitForm is null, which the second pass
                    // uses to skip progress updates and message pumping. The text is built as part
                    // one, the thousand-separated line count, a space and part two.
                    if (((FSieFile.Count >= 4000) 
                                && (SysUtils.IntToStr(4000) != "0") 
                                && FShowWaitForm)) {
                        FSieWaitForm = new TSieWaitForm(null, (DelphiSystem.LoadResString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ReadsTheSieFileWaitMessageTextPart1Str") 
                                        + (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.NumberFormatWithThousandSeparatorsIfNotSpace(FSieFile.Count) 
                                        + (" " 
                                        + DelphiSystem.LoadResString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ReadsTheSieFileWaitMessageTextPart2Str")))), 
                                    DelphiSystem.LoadResString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ReadsTheSieFileWaitCaptionTextStr"), FUse16ColorIcons, 
                                    true, TSieWaitForm.TCreateMarker.Default);
                        // Refresh straight after Show paints the form at once, because the loops
                        // below keep the UI thread busy.
                        FSieWaitForm.Show();
                        FSieWaitForm.Refresh();
                    }
                    else {
                        FSieWaitForm = null;
                    }
                    // First pass: each line is trimmed and upper-cased with the user locale only
                    // to test keywords; no record is processed yet, and each detection flag, once
                    // set, stops its own test for the remaining lines.
                    for (I = 0; I <= (FSieFile.Count - 1); I++) {
                        FCurrentLine = SysUtils.Trim(FSieFile[I]);
                        StrTmp = SysUtils.UpperCase(FCurrentLine, TLocaleOptions.loUserLocale);
                        // The character scan runs only when whole-file detection is requested, and
                        // each group is skipped once it has matched. Because the line was
                        // upper-cased first, lower-case forms of the five letters also match.
                        if (FOptionDetectIfCodePageConversionShallBeDoneByLookingInTheWholeFile) {
                            if (!CodePageSCE) {
                                for (J = 1; J <= 5; J++) {
                                    if (DelphiSystem.Pos("ÅÄÖÆØ"[J - 1].ToString(), StrTmp) != 0) {
                                        CodePageSCE = true;
                                        break;
                                    }
                                }
                            }
                            if (!CodePageUTF) {
                                for (J = 1; J <= 10; J++) {
                                    if (DelphiSystem.Pos(""[J - 1].ToString(), StrTmp) != 0) {
                                        CodePageUTF = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // Any line starting with "#KONTO" or "#ACCOUNT" marks that account name
                        // records exist; it is a prefix test on the upper-cased line.
                        if (!FAtLeastOneAccountNameRecordExists) {
                            if (StrTmp.StartsWith("#KONTO", StringComparison.Ordinal) 
                                        || StrTmp.StartsWith("#ACCOUNT", StringComparison.Ordinal)) {
                                FAtLeastOneAccountNameRecordExists = true;
                            }
                        }
                        // Any line starting with "#VER" or "#VOUCHER" marks that journal entries
                        // exist; this flag drives the SIE type inference below.
                        if (!FJournalEntriesExist) {
                            if (StrTmp.StartsWith("#VER", StringComparison.Ordinal) 
                                        || StrTmp.StartsWith("#VOUCHER", StringComparison.Ordinal)) {
                                FJournalEntriesExist = true;
                            }
                        }
                        // Only the first #PROGRAM record is examined. If it begins with one of
                        // three fixed program identification strings, upper-cased with the same
                        // locale as the line, FNorSieTypeBugCanOccurAsRegardsProgramRecord is set
                        // for later record handling.
                        if (!ProgramRecordFound && StrTmp.StartsWith("#PROGRAM", StringComparison.Ordinal)) {
                            if (StrTmp.StartsWith(SysUtils.UpperCase("#PROGRAM\t\"Ralrenor \u008Frsavslutning\"", TLocaleOptions.loUserLocale), StringComparison.Ordinal) 
                                        || StrTmp.StartsWith(SysUtils.UpperCase("#PROGRAM\t\"Ralrenor Årsavslutning\"", TLocaleOptions.loUserLocale), StringComparison.Ordinal) 
                                        || StrTmp.StartsWith(SysUtils.UpperCase("#PROGRAM\t\"Ralrenor Bokslut\"", TLocaleOptions.loUserLocale), StringComparison.Ordinal)) {
                                FNorSieTypeBugCanOccurAsRegardsProgramRecord = true;
                            }
                            ProgramRecordFound = true;
                        }
                        if (!SieTypeRecordFound) {
                            if (StrTmp.StartsWith("#SIETYP", StringComparison.Ordinal) 
                                        || StrTmp.StartsWith("#SIETYPE", StringComparison.Ordinal)) {
                                SieTypeRecordFound = true;
                            }
                        }
                    }
                    // Without a #SIETYP record the type is inferred. Example: a file with no
                    // #SIETYP and no #VER lines is taken as type 1 and is accepted only if
                    // stSieType1 is expected; a file with #VER lines and the consider-as-type-4
                    // option set is taken as type 4 if 4E or 4I is expected, with an information
                    // message, and is an error otherwise.
                    if (!SieTypeRecordFound) {
                        if (!FJournalEntriesExist || !FOptionConsiderAsSieType4WhenNoSieTypeRecordExistsAndJournalEntriesExist) {
                            if (((FExpectedSieTypes & TSetOfSieTypes.stSieType1) == 0)) {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smiErrorSieTypeMissingExpectedFound, new string[] { "1", ExpectedSieTypesFormattedForPresentation() });
                                ErrorFound = true;
                            }
                            else {
                                FSieModel.AddSieType("1");
                            }
                        }
                        else if ((((FExpectedSieTypes & TSetOfSieTypes.stSieType4E) == 0) 
                                    && ((FExpectedSieTypes & TSetOfSieTypes.stSieType4I) 
                                    == 0))) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smiErrorSieType4ExpectedButMissingOrNotExpectedButExists, new string[] { "4", ExpectedSieTypesFormattedForPresentation() });
                            ErrorFound = true;
                        }
                        else {
                            FSieModel.AddSieType("4");
                            FSieReaderMessages.AddMessage(TSieMessageCode.smiInformationProbablyNotASieTypeRecordInTheSieFile);
                        }
                    }
                }
                // Code-page handling runs only if the first character group was seen, which
                // requires the whole-file detection option. When both groups occur, the
                // make-conversion option is tested first, then the do-not-make option, and only if
                // neither is set is the user asked.
                if (!ErrorFound && CodePageSCE) {
                    if (CodePageUTF) {
                        if (FOptionMakeCodePageConversionIfBothCodePagesOccursWithoutAskingUser) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smiInformationBothCodePages);
                        }
                        else if (FOptionDoNotMakeCodePageConversionIfBothCodePagesOccursWithoutAskingUser) {
                            FDoCodePageConversion = false;
                            FSieReaderMessages.AddMessage(TSieMessageCode.smiWarningBothCodePages);
                        }
                        else {
                            // The form's modal result decides: mrYes keeps FDoCodePageConversion
                            // at its initial true, mrNo turns conversion off, and any other
                            // result, treated as Cancel, sets ErrorFound and skips the second
                            // pass.
                            CodePageConversionAnswer = ShowCodePageConversionForm(this);
                            if (CodePageConversionAnswer == Controls.mrYes) {
                                // Yes
                                FSieReaderMessages.AddMessage(TSieMessageCode.smiInformationCodePageConversionAdjustedToCP850);
                            }
                            else if (CodePageConversionAnswer == Controls.mrNo) {
                                // No
                                FDoCodePageConversion = false;
                                FSieReaderMessages.AddMessage(TSieMessageCode.smiInformationCodePageConversionNotAdjustedToCP850BasedOnUserChoice);
                            }
                            else {
                                // Cancel
                                FSieReaderMessages.AddMessage(TSieMessageCode.smiInformationCodePageConversionCancelledBasedOnUserChoice);
                                ErrorFound = true;
                            }
                        }
                    }
                    else {
                        // Only the first group was found: an error message is added and conversion
                        // is turned off, but ErrorFound stays false, so reading continues.
                        FSieReaderMessages.AddMessage(TSieMessageCode.smiErrorSomeCharactersRequireCodePageConversionMustBeDoneToCP850ThatIsNotPossible);
                        FDoCodePageConversion = false;
                    }
                }
                // Second pass: LineCount is taken once, and FCurrentLine is cleared so that on the
                // first line PreviousLine stays empty.
                if (!ErrorFound) {
                    LineCount = FSieFile.Count;
                    FCurrentLine = SysUtils.EmptyStr;
                    for (I = 0; I <= (LineCount - 1); I++) {
                        // The line number is kept as 1-based text for messages, so index 0 is
                        // reported as line "1".
                        this.FStrCurrentLineNumber = SysUtils.IntToStr((I + 1));
                        if (((FSieWaitForm != null) 
                                    && FSieWaitForm.ProgressBar.Visible)) {
                            // The bar is updated every 50 lines and on the last line, using
                            // integer division. Example: with 4000 lines, index 1999 gives 100 *
                            // 2000 / 4000 = 50, and the last index gives 100.
                            if ((((I % 50) == 0) 
                                        || (I == (LineCount - 1)))) {
                                FSieWaitForm.ProgressBar.Position = ((100 * (I + 1)) 
                                            / LineCount);
                            }
                        }
                        if ((FSieWaitForm != null)) {
                            // Messages are pumped every 400 lines and on the last line so the wait
                            // form keeps painting; without a wait form no messages are pumped
                            // during the loop.
                            if ((((I % 400) == 0) 
                                        || (I == (LineCount - 1)))) {
                                Forms.Application.ProcessMessages();
                            }
                        }
                        // PreviousLine takes the line handled in the last iteration before
                        // FCurrentLine is replaced, so it holds the last non-empty line that was
                        // not a #PROSA or #COMMENT record; empty lines and those records are never
                        // handed to CheckValidLine as the previous line.
                        if (((FCurrentLine != SysUtils.EmptyStr) 
                                    && (!SysUtils.UpperCase(FCurrentLine, TLocaleOptions.loUserLocale).StartsWith("#PROSA", StringComparison.Ordinal) 
                                    && !SysUtils.UpperCase(FCurrentLine, TLocaleOptions.loUserLocale).StartsWith("#COMMENT", StringComparison.Ordinal)))) {
                            PreviousLine = FCurrentLine;
                        }
                        FCurrentLine = SysUtils.Trim(FSieFile[I]);
                        if ((FCurrentLine != SysUtils.EmptyStr)) {
                            // CheckValidLine can set FStopProcessingFile, so the flag is tested
                            // before the line is used and again after ProcessLine, which can also
                            // set it; either way the loop ends at once and the end-of-file checks
                            // are skipped.
                            IsValidLine = CheckValidLine(PreviousLine);
                            if (FStopProcessingFile) {
                                break;
                            }
                            if (IsValidLine) {
                                // A line starting with '{' opens a block and is not processed
                                // itself; inside a block every valid line goes to ProcessLine
                                // until one starting with '}' closes it. Indexing the first
                                // character is possible because empty lines were filtered out
                                // above.
                                if ((!FNested)) {
                                    FNested = (FCurrentLine[(1 - 1)] == '{');
                                    if ((!FNested)) {
                                        this.ProcessLine();
                                    }
                                }
                                else {
                                    FNested = (FCurrentLine[(1 - 1)] != '}');
                                    if (FNested) {
                                        this.ProcessLine();
                                    }
                                    else {
                                        // Closing a block clears
                                        // FDiscardNextNormalLedgerEntryRecord, so a discard
                                        // request never carries over past the end of its block.
                                        FDiscardNextNormalLedgerEntryRecord = false;
                                    }
                                }
                            }
                            if (FStopProcessingFile) {
                                break;
                            }
                        }
                    }
                    if (!FStopProcessingFile) {
                        // An empty Text means the file had no content at all; only then is the
                        // not-a-valid-SIE-file message added, and the remaining end checks and
                        // validation are skipped.
                        if ((FSieFile.Text == SysUtils.EmptyStr)) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smiErrorFileIsNotAValidSieFile, new string[] { ASieFileName });
                        }
                        else {
                            // FNested still true means the last '{' had no matching '}'; the
                            // message names the current journal entry by journal id, entry id and
                            // formatted date, with QuoteIfEmpty wrapping empty ids.
                            if (FNested) {
                                // End of file reside within a "{" record
                                this.FSieReaderMessages.AddMessage(TSieMessageCode.smiErrorEndOfFileReachedButContainsOpenBalanceRecord, new string[] { QuoteIfEmpty(FCurrentJournalEntrysJournalId), QuoteIfEmpty(FCurrentJournalEntrysId), DateShowFormat(FStrCurrentJournalEntrysJournalEntryDate) });
                            }

                            // Check-sum considerations.
                            if (FCheckSumShallBeCalculated) {
                                // Any ending other than the second check-sum record part is
                                // reported, and the message chosen depends on whether check-sum
                                // calculation was switched on while processing.
                                if ((FCurrentFilePart != TSieFilePart.sfpSecondCheckSumRecord)) {
                                    this.FSieReaderMessages.AddMessage(TSieMessageCode.smiErrorNotReadAllMandatoryRecordsInCheckSum);
                                }
                            }
                            else {
                                if ((FCurrentFilePart != TSieFilePart.sfpSecondCheckSumRecord)) {
                                    this.FSieReaderMessages.AddMessage(TSieMessageCode.smiErrorUnexpectedEndOfFileCheckSumRecordContainsRecordInOneNonStandardSieTypeSupportedContent);
                                }
                            }

                            // Check that the reader is in the correct file part at the end of the file.
                            if ((FCurrentFilePart != TSieFilePart.sfpBalanceAndJournalEntryRecords)) {
                                // Ending in the balance and journal entry part or at the second
                                // check-sum record is always accepted; when 4I is allowed, ending
                                // in the identification or chart of accounts part is also
                                // accepted. Example: a file that stops after its account records
                                // gets no error here if 4I is expected, but does for any other
                                // expected type.
                                if ((!FSieType4IIsAllowed 
                                            && (FCurrentFilePart != TSieFilePart.sfpSecondCheckSumRecord))) {
                                    this.FSieReaderMessages.AddMessage(TSieMessageCode.smiErrorEndOfFileReachedButInTheMiddleOfTheSieFilePart);
                                }
                                else if ((FSieType4IIsAllowed 
                                            && ((FCurrentFilePart != TSieFilePart.sfpSecondCheckSumRecord) 
                                            && (FCurrentFilePart != TSieFilePart.sfpChartOfAccountsRecords) 
                                            && (FCurrentFilePart != TSieFilePart.sfpIdentificationRecords)))) {
                                    this.FSieReaderMessages.AddMessage(TSieMessageCode.smiErrorEndOfFileReachedButInTheMiddleOfTheSieFilePart);
                                }
                            }

                            // Cross-record validation runs only when the whole file was read
                            // without a stop request and had content.
                            this.ValidateAfterProcessingFile();
                        }
                    }
                }
                // Messages are sorted on every path that reaches this point, including early
                // errors, so the caller gets an ordered list even when nothing was read.
                FSieReaderMessages.Sort();
                if ((FSieWaitForm != null)) {
                    // The form is hidden and messages are pumped so the screen is repainted before
                    // the form is freed.
                    FSieWaitForm.Hide();
                    Forms.Application.ProcessMessages();
                    FSieWaitForm.Free();
                }
            }
            finally {
                // Runs even after an exception: the main form is re-enabled only if this call
                // disabled it, and the saved cursor is restored.
                if (((Forms.Application.MainForm != null) 
                            && MainFormDisabled)) {
                    Forms.Application.MainForm.Enabled = true;
                }

                Forms.Screen.Cursor = OldCursor;
            }

        }
        #endregion
    }
}
