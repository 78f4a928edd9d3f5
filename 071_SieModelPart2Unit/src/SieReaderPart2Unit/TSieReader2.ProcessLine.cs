/*
 * Reads one line of a SIE file, turns it into tokens, adds it to the running checksum, normalizes
 * the tokens and then uses the record keyword to pick one branch of a long if/else chain. That
 * branch checks the fields, stores accepted values in FSieModel and queues findings in
 * FSieReaderMessages. Each call handles a single line: FTokenList and FObjectList are reset,
 * ReadNextLine fills FCurrentLine, and the first token selects the branch. State carried between
 * calls lives in fields. These include the checksum flag and FCRC, the current journal entry
 * opened by VER and used by the TRANS group, and the discard flag linking RTRANS to the next
 * TRANS. They also include the code-page setting that FORMAT may change, the special-treatment
 * flags set by PROGRAM, and flags that stop reading or keep a message from repeating. String
 * comparison, length and the automatic account name come from local functions at the end of the
 * method.
 */
using System;
using DelphiSystem = Borland.Delphi.Units.System;
using SysUtils = Borland.Vcl.Units.SysUtils;
using MiscRoutines = SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit;
using TSieMessageCode = SieReaderMessagesUnit.TSieMessageCode;

namespace SieReaderPart2Unit {
    [Borland.Delphi.TUnitNameAttribute("SieReaderPart2Unit")]
    public partial class TSieReader2: System.IDisposable {
        /// <summary>
        /// Returns early without touching the model in five cases: no line could be read,
        /// LineShallBeProcessed rejects the line, a listed record arrives while FNested is set, a
        /// TRANS is discarded, or a BTRANS arrives. Every other path ends in exactly one branch of
        /// the record-type chain, or in the final else.
        /// </summary>
        internal void ProcessLine() {
            // One loop counter is shared by the token loops, the entry-id scan in the VER branch
            // and the object-pair loop in the TRANS branch. Each loop sets it again at its start,
            // so no value carries from one use to the next.
            int index;
            // result receives status codes from the model's Add calls and from
            // FindObjectByIdAndType. It starts at 0 and is only assigned inside the branch for the
            // current keyword. A switch that runs without a preceding model call therefore sees 0
            // and adds no message, which the OBJEKT branch relies on.
            int result = 0;
            // Takes the out value of IsDateMaybeHundredYearsWrong in several branches. The RAR
            // branch later reads it again and depends on it holding the most recent candidate
            // computed.
            string correctedText = null;
            // Both lists are emptied before anything is read. Tokens and object pairs from the
            // previous line therefore cannot leak into this one, even when reading fails and the
            // method returns at once.
            FTokenList.Clear();
            FObjectList.Clear();
            // ReadNextLine writes the text into FCurrentLine by reference. A false result ends the
            // call with both lists already empty and nothing else changed.
            bool proceed = ReadNextLine(this, ref FCurrentLine);
            if (!proceed) {
                return;
            }
            // The raw line is placed in FTokenList before SplitLineIntoTokens works on this
            // reader. From here on, token 0 is the record keyword and tokens 1 and up are its
            // fields, indexed by the positions each branch reads.
            FTokenList.Text = FCurrentLine;
            SplitLineIntoTokens(this);
            // The keyword is trimmed and upper-cased using the user locale, so every comparison
            // below is written against upper-case literals. The DelphiSystem call on the next line
            // then adjusts it by reference with the arguments 1 and 1, before any comparison takes
            // place.
            string recordType = SysUtils.UpperCase(SysUtils.Trim(FTokenList.get_Strings(0)), Borland.Vcl.TLocaleOptions.loUserLocale);
            DelphiSystem.__n69a0037439630d3c9fbaef53(ref recordType, 1, 1);
            // CheckAndSetFilePart runs for every line that was read, before any check could return
            // early. FCurrentFilePart is therefore current for the PROSA/COMMENT branch and the
            // KSUMMA/CRC branch, which both test it.
            CheckAndSetFilePart(recordType);
            // Set for every line that gets this far, including lines later rejected by
            // LineShallBeProcessed or by the nesting check, so it always describes the most
            // recently read record. Exactly seven keywords count as records with a text field
            // here: PROSA, VER, TRANS, RTRANS, BTRANS, COMMENT and VOUCHER.
            FLastRecordTypeWasARecordTypeContainingATextField = SameString(recordType, "PROSA") || SameString(recordType, "VER") || SameString(recordType, "TRANS") || SameString(recordType, "RTRANS") || SameString(recordType, "BTRANS") || SameString(recordType, "COMMENT") || SameString(recordType, "VOUCHER");
            // Accumulation begins once FCheckSumShallBeCalculated has been set by the first
            // KSUMMA/CRC record, and it never includes the flag and checksum records themselves.
            // It runs before trimming, control-character removal, code-page conversion and
            // LineShallBeProcessed. The checksum therefore covers the tokens exactly as split, and
            // it also counts lines that are skipped later. Moving this block below the
            // normalization would change every computed value.
            if (FCheckSumShallBeCalculated && !SameString(recordType, "FLAGGA") && !SameString(recordType, "KSUMMA") && !SameString(recordType, "FLAG") && !SameString(recordType, "CRC")) {
                // The two flags make only the first "{" token and the first "}" token drop out of
                // the concatenation.
                string checkSumText = SysUtils.EmptyStr;
                bool openingBraceFound = false;
                bool closingBraceFound = false;
                // Concatenates every token with no separator, skipping only the first "{" and the
                // first "}" token. For tokens K, "1", "{", "2", "}", "3" the text is K followed by
                // "123". A second "{" fails the first test because openingBraceFound is already
                // true, so it ends up concatenated. A "}" met before any "{" is still the first
                // closing brace and is skipped.
                for (index = 0; index <= FTokenList.Count - 1; index++) {
                    if (SameString(FTokenList.get_Strings(index), "{") && !openingBraceFound) {
                        // Only the first opening brace is dropped; a later one falls through to
                        // the concatenation.
                        openingBraceFound = true;
                    }
                    else if (SameString(FTokenList.get_Strings(index), "}") && !closingBraceFound) {
                        // Only the first closing brace is dropped, whether or not an opening brace
                        // came before it.
                        closingBraceFound = true;
                    }
                    else {
                        checkSumText = string.Concat(checkSumText, FTokenList.get_Strings(index));
                    }
                }
                // The concatenated text is stored in an AnsiString's Data through the DelphiSystem
                // helper, because FCRC.Accumulate takes an AnsiString.
                Borland.Delphi.AnsiString checkSumData = new Borland.Delphi.AnsiString();
                checkSumData.Data = DelphiSystem.__nb13b4484d67b9c3774c37499(checkSumText);
                // FCRC keeps a running value across calls. The closing KSUMMA/CRC record compares
                // that value with the number written in the file.
                FCRC.Accumulate(checkSumData);
            }
            // Every token is trimmed and cleared of control characters in place. Because this
            // happens after the checksum step, the checksum still sees the untouched tokens.
            for (index = 0; index <= FTokenList.Count - 1; index++) {
                FTokenList.set_Strings(index, CyveviaSystemUtils.TStringUtils.DeleteControlCharacters(SysUtils.Trim(FTokenList.get_Strings(index))));
            }
            // Two code-page strategies are used. With whole-file detection off,
            // MiscRoutines.CodePageConvertString handles the joined token text in one call. With
            // it on, each non-empty token goes through the Windows OemToChar call, but only while
            // FDoCodePageConversion is set. A FORMAT record can change FDoCodePageConversion
            // further below, but by then its own line has already been handled here, so the change
            // only affects lines read afterwards.
            if (!FOptionDetectIfCodePageConversionShallBeDoneByLookingInTheWholeFile) {
                // Assigning Text rebuilds the list from the converted text, with one token per
                // line of that text, so token positions stay as they were as long as the
                // conversion keeps the line breaks.
                FTokenList.Text = MiscRoutines.CodePageConvertString(FTokenList.Text);
            }
            else {
                // Per-token path: empty tokens are skipped, and nothing changes while
                // FDoCodePageConversion is false.
                for (index = 0; index <= FTokenList.Count - 1; index++) {
                    if (FDoCodePageConversion && !SameString(FTokenList.get_Strings(index), SysUtils.EmptyStr)) {
                        // The output buffer's capacity is the token's length, matching OemToChar's
                        // character-for-character conversion; TextLength also gives 0 for a null
                        // token.
                        System.Text.StringBuilder convertedText = new System.Text.StringBuilder(TextLength(FTokenList.get_Strings(index)));
                        Borland.Vcl.Units.Windows.OemToChar(FTokenList.get_Strings(index), convertedText);
                        FTokenList.set_Strings(index, convertedText.ToString());
                    }
                }
            }
            // LineShallBeProcessed is asked only after the checksum, file-part, text-field-flag
            // and conversion steps. A rejected line has therefore still fed the checksum and
            // updated that state, but it reaches neither the model nor the messages below.
            proceed = LineShallBeProcessed(this);
            if (!proceed) {
                return;
            }
            // This is a membership test against a comma-delimited keyword list. The keyword is
            // wrapped in commas so that only whole entries match: ",IB," is found, but ",I," is
            // not. The second condition rejects a keyword that itself contains a comma, such as
            // "KONTO,KTYP", which would otherwise match across two entries. An empty keyword
            // becomes ",," and the list never contains that. TRANS, RTRANS, BTRANS, PROSA and
            // COMMENT are absent from the list, as is every unknown keyword.
            if (DelphiSystem.Pos(string.Concat(",", recordType, ","), ",FLAGGA,PROGRAM,FORMAT,GEN,SIETYP,FTYP,FNR,ORGNR,BKOD,ADRESS,FNAMN,RAR,TAXAR,OMFATTN,KPTYP,VALUTA,KONTO,KTYP,ENHET,SRU,DIM,UNDERDIM,OBJEKT,IB,UB,OIB,OUB,RES,PSALDO,PBUDGET,VER,KSUMMA,FLAG,SIETYPE,CLIENTID,ORGID,CTYPE,ADDRESS,CNAME,FINANCEYR,FISCALYR,ACCOUNT,XREF,OPENBAL,CLOSEBAL,VOUCHER,CRC,") != 0 && DelphiSystem.Pos(",", recordType) == 0) {
                // Any listed record closes the current journal entry, so TRANS lines that follow
                // it are reported instead of stored until the next VER or VOUCHER. Those two
                // keywords are in the list too and reopen an entry in their own branch.
                FACurrentJournalEntryExists = false;
                // While FNested is set, a listed record is reported and not processed further. The
                // message carries the line number, the keyword's record-type id, and the journal
                // id, entry id and date still held from the last VER.
                if (FNested) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FStrCurrentLineNumber, GetRecordTypeIdByRecordTypeKeyWord(recordType), FCurrentJournalEntrysJournalId, FCurrentJournalEntrysId, FStrCurrentJournalEntrysJournalEntryDate });
                    return;
                }
            }
            // Flag records accept token 1 only as exactly "0" or "1". Any other value is reported
            // together with both allowed values, and nothing is stored.
            if (SameString(recordType, "FLAGGA") || SameString(recordType, "FLAG")) {
                // Each branch first passes the highest field index it reads to EnsureTokenCount,
                // here 1, before it indexes FTokenList.
                EnsureTokenCount(this, 1);
                if (!SameString(FTokenList.get_Strings(1), "0") && !SameString(FTokenList.get_Strings(1), "1")) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcInvalidFlagValue, new string[] { FTokenList.get_Strings(1), "0", "1" });
                }
            }
            else if (SameString(recordType, "PROGRAM")) {
                EnsureTokenCount(this, 2);
                // Name and version are the DelphiSystem helper results for 1 and 80, trimmed. The
                // raw tokens are kept for the emptiness and length checks below.
                string programName = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(1), 1, 80));
                string programVersion = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), 1, 80));
                FSieModel.AddProgram(programName, programVersion);
                // Both special-treatment flags are recomputed on every PROGRAM record, from the
                // product that FSieModel.SieFileInfo holds after AddProgram, so a later PROGRAM
                // record replaces them. Flag 1 matches either an exact upper-cased product name or
                // the helper result for 1 and 18, compared with a literal that is 18 characters
                // long. The VER branch reads flag 1 to split journal ids.
                FUseSpecialTreatment1 = SameString(SysUtils.UpperCase(FSieModel.SieFileInfo.SoftwareProduct, Borland.Vcl.TLocaleOptions.loUserLocale), "NAVISION FINANCIALS") || SameString(SysUtils.UpperCase(DelphiSystem.__n96faef23f3f411bd0cf79c45(FSieModel.SieFileInfo.SoftwareProduct, 1, 18), Borland.Vcl.TLocaleOptions.loUserLocale), "NAVISION ATTAIN SE");
                FUseSpecialTreatment2 = SameString(SysUtils.UpperCase(FSieModel.SieFileInfo.SoftwareProduct, Borland.Vcl.TLocaleOptions.loUserLocale), "VISMA COMPACT");
                // An empty name and an empty version each add their own message. Tokens were
                // trimmed during normalization, so a token of only spaces also counts as empty
                // here.
                if (SameString(FTokenList.get_Strings(1), SysUtils.EmptyStr)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[0]);
                }
                // An over-long value is reported with four items: its raw length, the limit 80,
                // the raw token and the value that was stored. The message therefore shows both
                // forms side by side.
                if (TextLength(FTokenList.get_Strings(1)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(1))), SysUtils.IntToStr(80), FTokenList.get_Strings(1), programName });
                }
                if (SameString(FTokenList.get_Strings(2), SysUtils.EmptyStr)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[0]);
                }
                if (TextLength(FTokenList.get_Strings(2)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(2))), SysUtils.IntToStr(80), FTokenList.get_Strings(2), programVersion });
                }
            }
            else if (SameString(recordType, "FORMAT")) {
                EnsureTokenCount(this, 1);
                // This record can switch FDoCodePageConversion only when detection by FORMAT
                // record is enabled. Each test wraps both the upper-cased token and the
                // upper-cased symbol list in commas. So "Convert" matches in
                // ",KONVERTERA,CONVERT," but not inside ",KONVERTERAINTE,DONOTCONVERT,", where the
                // text before "CONVERT" is "DONOT" rather than a comma.
                if (FOptionDetectIfCodePageConversionShallBeDoneByLookingInTheFormatRecord) {
                    if (!SameString("KonverteraInte,DoNotConvert", SysUtils.EmptyStr) && DelphiSystem.Pos(string.Concat(",", SysUtils.UpperCase(FTokenList.get_Strings(1), Borland.Vcl.TLocaleOptions.loUserLocale), ","), string.Concat(",", SysUtils.UpperCase("KonverteraInte,DoNotConvert", Borland.Vcl.TLocaleOptions.loUserLocale), ",")) != 0) {
                        // A do-not-convert symbol leaves later lines untouched in the per-token
                        // path, and the value found is reported.
                        FDoCodePageConversion = false;
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                    }
                    if (!SameString("Konvertera,Convert", SysUtils.EmptyStr) && DelphiSystem.Pos(string.Concat(",", SysUtils.UpperCase(FTokenList.get_Strings(1), Borland.Vcl.TLocaleOptions.loUserLocale), ","), string.Concat(",", SysUtils.UpperCase("Konvertera,Convert", Borland.Vcl.TLocaleOptions.loUserLocale), ",")) != 0) {
                        // A convert symbol makes later lines go through OemToChar in the per-token
                        // path. The two lists share no entry, so at most one of the two
                        // assignments runs for one record.
                        FDoCodePageConversion = true;
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                    }
                }
                // Only a value other than "PC8" is examined further, so "PC8" itself is never
                // reported by this branch.
                if (!SameString(FTokenList.get_Strings(1), "PC8")) {
                    bool unexpectedFormat;
                    // With both FORMAT-related options off, every value other than "PC8" is
                    // unexpected, including the conversion symbols.
                    if (!FOptionDetectIfCodePageConversionShallBeDoneByLookingInTheFormatRecord && !FOptionAllowCodePageConversionSymbolsInTheFormatRecord) {
                        unexpectedFormat = true;
                    }
                    else {
                        // Otherwise a value is unexpected only when it appears in neither symbol
                        // list. For example, "DoNotConvert" makes isNotDoNotConvertSymbol false
                        // and is accepted, while "ANSI" is in neither list and is reported.
                        bool isNotDoNotConvertSymbol;
                        if (SameString("KonverteraInte,DoNotConvert", SysUtils.EmptyStr)) {
                            isNotDoNotConvertSymbol = true;
                        }
                        else {
                            isNotDoNotConvertSymbol = DelphiSystem.Pos(string.Concat(",", SysUtils.UpperCase(FTokenList.get_Strings(1), Borland.Vcl.TLocaleOptions.loUserLocale), ","), string.Concat(",", SysUtils.UpperCase("KonverteraInte,DoNotConvert", Borland.Vcl.TLocaleOptions.loUserLocale), ",")) == 0;
                        }
                        if (isNotDoNotConvertSymbol) {
                            bool isNotConvertSymbol;
                            if (SameString("Konvertera,Convert", SysUtils.EmptyStr)) {
                                isNotConvertSymbol = true;
                            }
                            else {
                                isNotConvertSymbol = DelphiSystem.Pos(string.Concat(",", SysUtils.UpperCase(FTokenList.get_Strings(1), Borland.Vcl.TLocaleOptions.loUserLocale), ","), string.Concat(",", SysUtils.UpperCase("Konvertera,Convert", Borland.Vcl.TLocaleOptions.loUserLocale), ",")) == 0;
                            }
                            // The value has already failed the do-not-convert test, so it is
                            // unexpected exactly when it also fails the convert test.
                            unexpectedFormat = isNotConvertSymbol;
                        }
                        else {
                            unexpectedFormat = false;
                        }
                    }
                    // The message names the value found and the expected "PC8".
                    if (unexpectedFormat) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1), "PC8" });
                    }
                }
            }
            else if (SameString(recordType, "GEN")) {
                EnsureTokenCount(this, 2);
                // The date token is rewritten in place by AdjustPossiblyNorwegianDateFormatBug
                // before it is used. Messages below that quote token 1 therefore show the adjusted
                // text, not the text in the file.
                FTokenList.set_Strings(1, MiscRoutines.AdjustPossiblyNorwegianDateFormatBug(FTokenList.get_Strings(1)));
                string generationDate = FTokenList.get_Strings(1);
                // A hundred-year candidate is accepted only when four conditions hold: the option
                // is on, the date as written is invalid, IsDateMaybeHundredYearsWrong supplies a
                // candidate, and that candidate is not later than today. The message lists the
                // tag, the token and the accepted text.
                if (FOptionChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong && !MiscRoutines.IsValidDate(generationDate) && MiscRoutines.IsDateMaybeHundredYearsWrong(generationDate, out correctedText) && MiscRoutines.StringToDate(correctedText) <= (double)SysUtils.Date()) {
                    generationDate = correctedText;
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@C7@", FTokenList.get_Strings(1), generationDate });
                }
                // The signature is the helper result for token 2 with 1 and 80, trimmed; the
                // length check further down uses the raw token.
                string generationSignature = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), 1, 80));
                // AddGen receives StringToDate of the date even when the date is invalid, plus a
                // zero TDateTime as third argument. Validity is only reported afterwards, so for
                // such text the model holds whatever StringToDate returns.
                FSieModel.AddGen(generationSignature, MiscRoutines.StringToDate(generationDate), (Borland.Delphi.TDateTime)0);
                // Invalid dates and dates after today get separate messages. Today comes from
                // SysUtils.Date, so the result depends on the clock of the machine reading the
                // file.
                if (!MiscRoutines.IsValidDate(generationDate)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { generationDate });
                }
                else if (MiscRoutines.StringToDate(generationDate) > (double)SysUtils.Date()) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { generationDate, SysUtils.DateToStr(SysUtils.Date()) });
                }
                if (TextLength(FTokenList.get_Strings(2)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(2))), SysUtils.IntToStr(80), FTokenList.get_Strings(2), generationSignature });
                }
            }
            else if (SameString(recordType, "SIETYP") || SameString(recordType, "SIETYPE")) {
                EnsureTokenCount(this, 1);
                // When FNorSieTypeBugCanOccurAsRegardsProgramRecord is set and journal entries
                // have already been seen, a declared type "1" is overwritten in the token list
                // with "4". Every later test in this branch, including the messages, then sees
                // "4".
                if (FNorSieTypeBugCanOccurAsRegardsProgramRecord && SameString(FTokenList.get_Strings(1), "1") && FJournalEntriesExist) {
                    FTokenList.set_Strings(1, "4");
                }
                // sieType is the upper-cased value with "4E" and "4I" folded to "4"; the model and
                // the comparisons with "4" use it. SieTypeIsCorrect and SieTypeIsExpected still
                // receive the token as it stands, without upper-casing or folding.
                string sieType = SysUtils.UpperCase(FTokenList.get_Strings(1), Borland.Vcl.TLocaleOptions.loUserLocale);
                if (SameString(sieType, "4E") || SameString(sieType, "4I")) {
                    sieType = "4";
                }
                // A correct type is stored in its folded form. An incorrect one is only reported,
                // and the branch goes on to the expected-type test either way.
                if (SieTypeIsCorrect(FTokenList.get_Strings(1))) {
                    FSieModel.AddSieType(sieType);
                }
                else {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcIncorrectSieType, new string[] { FStrCurrentLineNumber, FTokenList.get_Strings(1) });
                }
                // For an expected type, reading stops only if all four conditions hold: the type
                // is 4, no journal entries have been seen, the option asks for it, and none of the
                // three lowest bits of FExpectedSieTypes is set.
                if (SieTypeIsExpected(this, FTokenList.get_Strings(1))) {
                    // The three bit tests on FExpectedSieTypes, cast to byte, must all give 0 for
                    // the stop to apply.
                    if (SameString(sieType, "4") && !FJournalEntriesExist && FOptionDoNotReadIfSieType4OnlyExpectedTypeAndIsSieType4AndNoJournalEntriesExist && ((byte)FExpectedSieTypes & 1) == 0 && ((byte)FExpectedSieTypes & 2) == 0 && ((byte)FExpectedSieTypes & 4) == 0) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcSieType4WithoutJournalEntries);
                        FStopProcessingFile = true;
                    }
                }
                else if (SameString(sieType, "4") || !FJournalEntriesExist || !FOptionConsiderAsSieType4WhenWrongSieTypeAndJournalEntriesExist) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcSieTypeNotExpected, new string[] { FStrCurrentLineNumber, SysUtils.UpperCase(FTokenList.get_Strings(1), Borland.Vcl.TLocaleOptions.loUserLocale), ExpectedSieTypesFormattedForPresentation() });
                    FStopProcessingFile = true;
                }
                else {
                    // In that case the model receives "4" and a message records the substitution.
                    // If SieTypeIsCorrect also accepted the raw value, AddSieType has now been
                    // called twice, and the last call passed "4".
                    FSieModel.AddSieType("4");
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcSieTypeConsideredAsSieType4, new string[] { FStrCurrentLineNumber, FTokenList.get_Strings(1) });
                }
            }
            else if (SameString(recordType, "PROSA") || SameString(recordType, "COMMENT")) {
                // Comments are stored only while FCurrentFilePart is the identification part, as
                // set by CheckAndSetFilePart for this line. Outside that part, PROSA and COMMENT
                // records are dropped without any message.
                if (FCurrentFilePart == TSieFilePart.sfpIdentificationRecords) {
                    EnsureTokenCount(this, 1);
                    // The stored comment is the helper result for 1 and 240, trimmed. The length
                    // message uses the same limit of 240.
                    string comment = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(1), 1, 240));
                    FSieModel.AddComment(comment);
                    if (TextLength(FTokenList.get_Strings(1)) > 240) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(1))), SysUtils.IntToStr(240), FTokenList.get_Strings(1), comment });
                    }
                }
            }
            else if (SameString(recordType, "FTYP")) {
                EnsureTokenCount(this, 1);
                // The company type is trimmed and upper-cased before both the check and the store.
                // The failure message shows token 1 as normalized earlier, without the
                // upper-casing.
                string companyType = SysUtils.UpperCase(SysUtils.Trim(FTokenList.get_Strings(1)), Borland.Vcl.TLocaleOptions.loUserLocale);
                if (CompanyTypeIsCorrect(companyType)) {
                    FSieModel.AddCompanyType(companyType);
                }
                else {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                }
            }
            else if (SameString(recordType, "FNR") || SameString(recordType, "CLIENTID")) {
                EnsureTokenCount(this, 1);
                // Company id: the same limit of 256 applies to the helper call and to the length
                // message.
                string companyId = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(1), 1, 256));
                FSieModel.AddCompanyId(companyId);
                if (TextLength(FTokenList.get_Strings(1)) > 256) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(1))), SysUtils.IntToStr(256), FTokenList.get_Strings(1), companyId });
                }
            }
            else if (SameString(recordType, "ORGNR") || SameString(recordType, "ORGID")) {
                // ORGNR reads the number in token 1 plus two extra numbers in tokens 2 and 3, so
                // it ensures three fields.
                EnsureTokenCount(this, 3);
                // Tokens 2 and 3 are prepared and length-checked whether or not token 1 is valid.
                // They reach the model only together with a valid number.
                string acquisitionNumber = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), 1, 80));
                string activityNumber = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(3), 1, 80));
                // A valid number is stored in whatever form FormatOrgNumber returns, while the
                // extra check below looks at the raw token.
                if (OrgNumberIsValid(FTokenList.get_Strings(1))) {
                    FSieModel.AddOrgNumber(FormatOrgNumber(FTokenList.get_Strings(1)), acquisitionNumber, activityNumber);
                    // A ten-character value whose seventh character (zero-based index 6) is not
                    // '-' is accepted but reported. The length test comes first, so position 6 is
                    // always within range when it is read.
                    if (TextLength(FTokenList.get_Strings(1)) == 10 && FTokenList.get_Strings(1)[6] != '-') {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                    }
                }
                else {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                }
                if (TextLength(FTokenList.get_Strings(2)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(2))), SysUtils.IntToStr(80), FTokenList.get_Strings(2), acquisitionNumber });
                }
                if (TextLength(FTokenList.get_Strings(3)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(3))), SysUtils.IntToStr(80), FTokenList.get_Strings(3), activityNumber });
                }
            }
            else if (SameString(recordType, "BKOD") || SameString(recordType, "CTYPE")) {
                EnsureTokenCount(this, 1);
                // Storage and reporting use two different predicates: BranchCodeIsValid decides
                // storage and BranchCodeIsCorrect decides the message. A code can therefore be
                // stored and still reported, or reported and not stored.
                if (BranchCodeIsValid(FTokenList.get_Strings(1))) {
                    FSieModel.AddBranchCode(FTokenList.get_Strings(1));
                }
                if (!BranchCodeIsCorrect(FTokenList.get_Strings(1))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                }
            }
            else if (SameString(recordType, "ADRESS") || SameString(recordType, "ADDRESS")) {
                // Four address fields are read, but AddAddress takes thirteen arguments. Contact,
                // delivery address, postal address and phone go to positions one, two, four and
                // ten, and every other position receives an empty string.
                EnsureTokenCount(this, 4);
                string contact = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(1), 1, 80));
                // The delivery address uses the limit 160 for the helper call and the length
                // message; the other three fields use 80.
                string deliveryAddress = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), 1, 160));
                string postalAddress = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(3), 1, 80));
                string phone = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(4), 1, 80));
                FSieModel.AddAddress(contact, deliveryAddress, SysUtils.EmptyStr, postalAddress, SysUtils.EmptyStr, SysUtils.EmptyStr, SysUtils.EmptyStr, SysUtils.EmptyStr, SysUtils.EmptyStr, phone, SysUtils.EmptyStr, SysUtils.EmptyStr, SysUtils.EmptyStr);
                if (TextLength(FTokenList.get_Strings(1)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(1))), SysUtils.IntToStr(80), FTokenList.get_Strings(1), contact });
                }
                if (TextLength(FTokenList.get_Strings(2)) > 160) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(2))), SysUtils.IntToStr(160), FTokenList.get_Strings(2), deliveryAddress });
                }
                if (TextLength(FTokenList.get_Strings(3)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(3))), SysUtils.IntToStr(80), FTokenList.get_Strings(3), postalAddress });
                }
                if (TextLength(FTokenList.get_Strings(4)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(4))), SysUtils.IntToStr(80), FTokenList.get_Strings(4), phone });
                }
            }
            else if (SameString(recordType, "FNAMN") || SameString(recordType, "CNAME")) {
                EnsureTokenCount(this, 1);
                // Company name: the limit is 160 for the helper call and the length message.
                string companyName = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(1), 1, 160));
                FSieModel.AddCompanyName(companyName);
                if (TextLength(FTokenList.get_Strings(1)) > 160) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(1))), SysUtils.IntToStr(160), FTokenList.get_Strings(1), companyName });
                }
            }
            else if (SameString(recordType, "RAR") || SameString(recordType, "FINANCEYR")) {
                EnsureTokenCount(this, 3);
                // Both dates are rewritten in the token list first. The "original" values restored
                // below and the whole-line messages are therefore the adjusted texts.
                FTokenList.set_Strings(2, MiscRoutines.AdjustPossiblyNorwegianDateFormatBug(FTokenList.get_Strings(2)));
                FTokenList.set_Strings(3, MiscRoutines.AdjustPossiblyNorwegianDateFormatBug(FTokenList.get_Strings(3)));
                bool beginningDateCorrected = false;
                string beginningDate = FTokenList.get_Strings(2);
                // Each date gets its own candidate under the same gate: the option is on, the date
                // is invalid as written, and IsDateMaybeHundredYearsWrong supplies a candidate.
                // These candidates are provisional until the plausibility test below.
                if (FOptionChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong && !MiscRoutines.IsValidDate(beginningDate) && MiscRoutines.IsDateMaybeHundredYearsWrong(beginningDate, out correctedText)) {
                    beginningDateCorrected = true;
                    beginningDate = correctedText;
                }
                bool endDateCorrected = false;
                string endDate = FTokenList.get_Strings(3);
                if (FOptionChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong && !MiscRoutines.IsValidDate(endDate) && MiscRoutines.IsDateMaybeHundredYearsWrong(endDate, out correctedText)) {
                    endDateCorrected = true;
                    endDate = correctedText;
                }
                // Corrections are kept only when the corrected year is plausible: the beginning
                // lies strictly before the end, and the end is not after IncMonth(beginning, 18) -
                // 1. For beginning day B, the last allowed end day is the day before the same
                // day-of-month 18 months later. A year of exactly 18 months passes; one day more
                // fails. If the pair fails, both dates fall back to the tokens.
                if (beginningDateCorrected | endDateCorrected) {
                    if (!(MiscRoutines.StringToDate(beginningDate) >= MiscRoutines.StringToDate(endDate)) && !(MiscRoutines.StringToDate(endDate) > (double)SysUtils.IncMonth(MiscRoutines.StringToDate(beginningDate), 18) - 1)) {
                        // A corrected beginning is kept only if it is not after today and not
                        // after the generation date. Otherwise only the beginning reverts, and the
                        // end is judged on its own terms.
                        if (beginningDateCorrected && MiscRoutines.StringToDate(beginningDate) <= (double)SysUtils.Date() && !IsDateAfterGenerationDate(beginningDate)) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@C9@", FTokenList.get_Strings(2), beginningDate });
                        }
                        else {
                            // The beginning reverts to the adjusted token, whether it was never
                            // corrected or its correction was refused.
                            beginningDate = FTokenList.get_Strings(2);
                        }
                        // correctedText still holds the end date's candidate here.
                        // endDateCorrected can only be true if the end-date call ran, and that
                        // call came after the beginning-date call. The end may lie up to
                        // IncMonth(today, 18) - 1, so unlike the beginning it may be later than
                        // today.
                        if (endDateCorrected && MiscRoutines.StringToDate(correctedText) <= (double)SysUtils.IncMonth(SysUtils.Date(), 18) - 1) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@C10@", FTokenList.get_Strings(3), endDate });
                        }
                        else {
                            endDate = FTokenList.get_Strings(3);
                        }
                    }
                    else {
                        // An implausible pair discards both candidates, even if only one date had
                        // been corrected.
                        beginningDate = FTokenList.get_Strings(2);
                        endDate = FTokenList.get_Strings(3);
                    }
                }
                // The year is stored only when its number is valid and both dates are valid and
                // strictly ordered. The 18-month span is reported below but does not block
                // storage. The SIE year number goes through StrToInt and
                // ConvertSieYearNumberToSieModelYearNumber, and the closed state starts as
                // fycUnknown.
                if (IsValidYearNumber(FTokenList.get_Strings(1)) && MiscRoutines.IsValidDate(beginningDate) && MiscRoutines.IsValidDate(endDate) && MiscRoutines.StringToDate(beginningDate) < MiscRoutines.StringToDate(endDate)) {
                    FSieModel.AddFinancialYear(MiscRoutines.ConvertSieYearNumberToSieModelYearNumber(SysUtils.StrToInt(FTokenList.get_Strings(1))), MiscRoutines.StringToDate(beginningDate), MiscRoutines.StringToDate(endDate), SieModelPart2Unit.TFinancialYearClosed.fycUnknown);
                }
                // Each problem gets its own message carrying the full token text, so one RAR line
                // can produce several messages.
                if (!IsValidYearNumber(FTokenList.get_Strings(1))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                // Beginning date: invalid, or after today. The check on the end date below allows
                // up to IncMonth(today, 18) - 1, the same windows as the corrections above.
                if (!MiscRoutines.IsValidDate(beginningDate)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (MiscRoutines.StringToDate(beginningDate) > (double)SysUtils.Date()) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                // The end date gets its own validity message and a separate message when it lies
                // beyond the 18-month window counted from today.
                if (!MiscRoutines.IsValidDate(endDate)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (MiscRoutines.StringToDate(endDate) > (double)SysUtils.IncMonth(SysUtils.Date(), 18) - 1) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                // The order checks are exclusive and run in this sequence: equal dates, reversed
                // dates, then a span longer than the 18-month window.
                if (MiscRoutines.IsValidDate(beginningDate) && MiscRoutines.IsValidDate(endDate)) {
                    if (MiscRoutines.StringToDate(beginningDate) == MiscRoutines.StringToDate(endDate)) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    else if (MiscRoutines.StringToDate(beginningDate) > MiscRoutines.StringToDate(endDate)) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    else if (MiscRoutines.StringToDate(endDate) > (double)SysUtils.IncMonth(MiscRoutines.StringToDate(beginningDate), 18) - 1) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                }
                // Year "0" records the final beginning and end texts, whether or not they are
                // valid. These fields keep the values from the last such record seen.
                if (SameString(FTokenList.get_Strings(1), "0")) {
                    FBeginningDateForLastYear = beginningDate;
                    FEndDateForLastYear = endDate;
                }
            }
            else if (SameString(recordType, "TAXAR") || SameString(recordType, "FISCALYR")) {
                EnsureTokenCount(this, 2);
                string taxYear;
                string correctedTaxYear;
                // TaxYearIsValid always supplies taxYear through its out argument, and that value
                // is used even when it is valid. Only an invalid year with the option on is
                // offered to IsTaxYearMaybeHundredYearsWrong.
                if (!TaxYearIsValid(FTokenList.get_Strings(1), out taxYear) && FOptionChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong && IsTaxYearMaybeHundredYearsWrong(taxYear, out correctedTaxYear)) {
                    taxYear = correctedTaxYear;
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@C13@", FTokenList.get_Strings(1), taxYear });
                }
                // Storage and the validity message both go by MiscRoutines.IsValidYear on the
                // possibly corrected value, not by the result of TaxYearIsValid.
                if (MiscRoutines.IsValidYear(taxYear)) {
                    FSieModel.AddTaxYearAndArrangementForSRUCodes(SysUtils.StrToInt(taxYear), StrToSruArrangement(FTokenList.get_Strings(2)));
                }
                // A valid year written with two characters is accepted but reported with the
                // expected length 4 and the actual length 2.
                if (!MiscRoutines.IsValidYear(taxYear)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { taxYear });
                }
                else if (TextLength(FTokenList.get_Strings(1)) == 2) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(4), SysUtils.IntToStr(TextLength(FTokenList.get_Strings(1))) });
                }
                // An invalid SRU arrangement is reported only when it is not empty, so a missing
                // arrangement stays silent. StrToSruArrangement still receives it whenever the
                // year is stored.
                if (!SruArrangementIsValid(FTokenList.get_Strings(2))) {
                    if (!SameString(FTokenList.get_Strings(2), SysUtils.EmptyStr)) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { taxYear, FTokenList.get_Strings(2) });
                    }
                }
            }
            else if (SameString(recordType, "OMFATTN")) {
                EnsureTokenCount(this, 1);
                string scopeDate = FTokenList.get_Strings(1);
                // The scope date correction adds one more gate to the GEN rules: the candidate
                // must also not be after the generation date.
                if (FOptionChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong && !MiscRoutines.IsValidDate(scopeDate) && MiscRoutines.IsDateMaybeHundredYearsWrong(scopeDate, out correctedText) && MiscRoutines.StringToDate(correctedText) <= (double)SysUtils.Date() && !IsDateAfterGenerationDate(correctedText)) {
                    scopeDate = correctedText;
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@C8@", FTokenList.get_Strings(1), scopeDate });
                }
                // AddScope is called with StringToDate even for an invalid date. Validity and the
                // not-after-today rule are only reported.
                FSieModel.AddScope(MiscRoutines.StringToDate(scopeDate));
                if (!MiscRoutines.IsValidDate(scopeDate)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { scopeDate });
                }
                else if (MiscRoutines.StringToDate(scopeDate) > (double)SysUtils.Date()) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { scopeDate, SysUtils.DateToStr(SysUtils.Date()) });
                }
            }
            else if (SameString(recordType, "KPTYP")) {
                EnsureTokenCount(this, 1);
                // Chart type: stored only when ChartOfAccountsTypeIsCorrect accepts it, reported
                // otherwise.
                if (ChartOfAccountsTypeIsCorrect(FTokenList.get_Strings(1))) {
                    FSieModel.AddChartOfAccountsType(StrToChartOfAccountsType(FTokenList.get_Strings(1)));
                }
                else {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                }
            }
            else if (SameString(recordType, "VALUTA")) {
                EnsureTokenCount(this, 1);
                // The currency is the helper result for 1 and 30, trimmed.
                string currency = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(1), 1, 30));
                // A value of exactly three characters is upper-cased, and "SEK" is then cleared
                // before storage. So "sek" becomes "SEK" and then empty, while a longer value
                // keeps its case.
                if (TextLength(currency) == 3) {
                    currency = SysUtils.UpperCase(currency, Borland.Vcl.TLocaleOptions.loUserLocale);
                }
                if (SameString(currency, "SEK")) {
                    currency = SysUtils.EmptyStr;
                }
                // The model receives the final value, which may be empty.
                FSieModel.AddReportingCurrency(currency);
                // The length message compares the raw token with 30 and shows the final value,
                // which may be empty.
                if (TextLength(FTokenList.get_Strings(1)) > 30) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(1))), SysUtils.IntToStr(30), FTokenList.get_Strings(1), currency });
                }
            }
            else if (SameString(recordType, "KONTO") || SameString(recordType, "ACCOUNT")) {
                EnsureTokenCount(this, 2);
                // The account name is computed before the number is checked, so the length message
                // at the end can show it in either case.
                string accountName = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), 1, 80));
                // With a valid number, a non-empty name is stored. An empty name either defines
                // the account automatically, when FOptionDefineNotDefinedAccountsIfUsed is set, or
                // leaves it undefined. In both cases a message appears only if
                // FAtLeastOneAccountNameRecordExists.
                if (IsValidAccountNumber(this, FTokenList.get_Strings(1))) {
                    if (!SameString(FTokenList.get_Strings(2), SysUtils.EmptyStr)) {
                        // Codes 1 and 2 from AddAccountName each add their own tagged message with
                        // the number and the raw name; other codes are silent.
                        result = FSieModel.AddAccountName(FTokenList.get_Strings(1), accountName, false);
                        switch (result) {
                            case 1:
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@1@", FTokenList.get_Strings(1), FTokenList.get_Strings(2) });
                                break;
                            case 2:
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@2@", FTokenList.get_Strings(1), FTokenList.get_Strings(2) });
                                break;
                        }
                    }
                    else if (FOptionDefineNotDefinedAccountsIfUsed) {
                        // The automatically added account gets the name from
                        // AutomaticAddedAccountName, which the message also quotes.
                        AddAutomaticAddedAccount(this, FTokenList.get_Strings(1));
                        if (FAtLeastOneAccountNameRecordExists) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@3@", FTokenList.get_Strings(1), AutomaticAddedAccountName() });
                        }
                    }
                    else if (FAtLeastOneAccountNameRecordExists) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@4@", FTokenList.get_Strings(1) });
                    }
                }
                else {
                    // An invalid number is reported with the whole line, and none of the storing
                    // paths run.
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@5@", FTokenList.Text });
                }
                // Separately from storage, numbers accepted as internal-accounting or class-zero
                // accounts are reported. The internal-accounting test comes first, so an account
                // passing both gets only that message.
                if (MiscRoutines.IsValidInternalAccountingAccountNumber(FTokenList.get_Strings(1), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@6@", FTokenList.Text });
                }
                else if (MiscRoutines.IsValidAccountClassZeroAccountNumber(FTokenList.get_Strings(1), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@6B@", FTokenList.Text });
                }
                // An empty name is reported even when the account was defined automatically above.
                if (SameString(FTokenList.get_Strings(2), SysUtils.EmptyStr)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@7@", FTokenList.Text });
                }
                // The name-length message carries the tag, the raw length, the limit 80, the raw
                // name and the stored name.
                if (TextLength(FTokenList.get_Strings(2)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@8@", SysUtils.IntToStr(TextLength(FTokenList.get_Strings(2))), SysUtils.IntToStr(80), FTokenList.get_Strings(2), accountName });
                }
            }
            else if (SameString(recordType, "KTYP")) {
                EnsureTokenCount(this, 2);
                // Both the number and the type letter must be valid before anything is stored. A
                // missing account is defined first when the option allows it, and AddAccountType
                // runs whether or not the account exists by then.
                if (IsValidAccountNumber(this, FTokenList.get_Strings(1)) && AccountTypeIsValid(FTokenList.get_Strings(2))) {
                    if (!AccountExists(this, FTokenList.get_Strings(1))) {
                        if (FOptionDefineNotDefinedAccountsIfUsed) {
                            AddAutomaticAddedAccount(this, FTokenList.get_Strings(1));
                            if (FAtLeastOneAccountNameRecordExists) {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@9@", FStrCurrentLineNumber, FTokenList.get_Strings(1), AccountTypeDescribingText(FTokenList.get_Strings(2)), AutomaticAddedAccountName() });
                            }
                        }
                        else if (FAtLeastOneAccountNameRecordExists) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@10@", FStrCurrentLineNumber, FTokenList.get_Strings(1), AccountTypeDescribingText(FTokenList.get_Strings(2)) });
                        }
                    }
                    // StrToAccountType converts the letter only after AccountTypeIsValid has
                    // accepted it.
                    FSieModel.AddAccountType(FTokenList.get_Strings(1), StrToAccountType(FTokenList.get_Strings(2)));
                    if ((SameString(FTokenList.get_Strings(2), "T") && !MiscRoutines.IsValidAssetAccountNumber(FTokenList.get_Strings(1), false, false, null))
                        || (SameString(FTokenList.get_Strings(2), "S") && !MiscRoutines.IsValidLiabilityAccountNumber(FTokenList.get_Strings(1), false, false, null))
                        || (SameString(FTokenList.get_Strings(2), "I") && !MiscRoutines.IsValidRevenueAccountNumber(FTokenList.get_Strings(1), false, false, null))
                        || (SameString(FTokenList.get_Strings(2), "K") && !MiscRoutines.IsValidCostAccountNumber(FTokenList.get_Strings(1), false, false, null))) {
                        // The three variants are chosen in this order and carry the line number,
                        // account, type name and expected group text.
                        if (MiscRoutines.IsValidInternalAccountingAccountNumber(FTokenList.get_Strings(1), false, null)) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@11@", FStrCurrentLineNumber, FTokenList.get_Strings(1), AccountTypeName("T"), ExpectedGroupNameText(this, FTokenList.get_Strings(1), false) });
                        }
                        else if (MiscRoutines.IsValidAccountClassZeroAccountNumber(FTokenList.get_Strings(1), false, null)) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@11B@", FStrCurrentLineNumber, FTokenList.get_Strings(1), AccountTypeName("T"), ExpectedGroupNameText(this, FTokenList.get_Strings(1), false) });
                        }
                        else {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@12@", FStrCurrentLineNumber, FTokenList.get_Strings(1), AccountTypeName("T"), ExpectedGroupNameText(this, FTokenList.get_Strings(1), false) });
                        }
                    }
                }
                // These two messages repeat, one each, the reasons the storing block above was
                // skipped.
                if (!IsValidAccountNumber(this, FTokenList.get_Strings(1))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@13@", FStrCurrentLineNumber, FTokenList.get_Strings(1), AccountTypeDescribingText(FTokenList.get_Strings(2)) });
                }
                // An invalid type letter is reported with the line number, the account and the
                // letter itself.
                if (!AccountTypeIsValid(FTokenList.get_Strings(2))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@14@", FStrCurrentLineNumber, FTokenList.get_Strings(1), FTokenList.get_Strings(2) });
                }
            }
            else if (SameString(recordType, "ENHET")) {
                EnsureTokenCount(this, 2);
                // The unit text is the helper result for 1 and 80, trimmed.
                string unitOfMeasurement = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), 1, 80));
                bool unitCanBeAdded;
                // A unit is stored only for a valid account number with a non-empty unit.
                if (IsValidAccountNumber(this, FTokenList.get_Strings(1))) {
                    unitCanBeAdded = !SameString(FTokenList.get_Strings(2), SysUtils.EmptyStr);
                }
                else {
                    unitCanBeAdded = false;
                }
                // If the account is missing, it is defined first when the option allows, and then
                // the unit is stored.
                if (unitCanBeAdded) {
                    if (!AccountExists(this, FTokenList.get_Strings(1))) {
                        if (FOptionDefineNotDefinedAccountsIfUsed) {
                            AddAutomaticAddedAccount(this, FTokenList.get_Strings(1));
                            if (FAtLeastOneAccountNameRecordExists) {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@15@", FTokenList.get_Strings(1), AutomaticAddedAccountName() });
                            }
                        }
                        else if (FAtLeastOneAccountNameRecordExists) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@16@", FTokenList.get_Strings(1) });
                        }
                    }
                    FSieModel.AddAccountUnitOfMeasurement(FTokenList.get_Strings(1), unitOfMeasurement);
                }
                else {
                    // Anything not stored is reported with the whole line, whether the number or
                    // the unit was at fault. An empty unit also gets its own message below.
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@17@", FTokenList.Text });
                }
                // The internal-accounting and class-zero messages are independent of whether the
                // unit was stored.
                if (MiscRoutines.IsValidInternalAccountingAccountNumber(FTokenList.get_Strings(1), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@18@", FTokenList.Text });
                }
                else if (MiscRoutines.IsValidAccountClassZeroAccountNumber(FTokenList.get_Strings(1), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@18B@", FTokenList.Text });
                }
                // An empty unit is reported with the whole line, in addition to the not-stored
                // message above.
                if (SameString(FTokenList.get_Strings(2), SysUtils.EmptyStr)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@19@", FTokenList.Text });
                }
                if (TextLength(FTokenList.get_Strings(2)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@20@", SysUtils.IntToStr(TextLength(FTokenList.get_Strings(2))), SysUtils.IntToStr(80), FTokenList.get_Strings(2), unitOfMeasurement });
                }
            }
            else if (SameString(recordType, "SRU") || SameString(recordType, "XREF")) {
                EnsureTokenCount(this, 2);
                // SRU codes are stored only for a valid account number that is neither
                // internal-accounting nor class-zero, unless
                // FOptionAllowSRUCodesForAllAccountClasses lifts that limit. SruCodeIsValid must
                // also accept the code.
                if (IsValidAccountNumber(this, FTokenList.get_Strings(1))) {
                    if ((!MiscRoutines.IsValidInternalAccountingAccountNumber(FTokenList.get_Strings(1), true, FSieModel) && !MiscRoutines.IsValidAccountClassZeroAccountNumber(FTokenList.get_Strings(1), true, FSieModel)) || FOptionAllowSRUCodesForAllAccountClasses) {
                        // The same define-if-missing step as in the other account branches runs
                        // before the code is stored.
                        if (SruCodeIsValid(this, FTokenList.get_Strings(2))) {
                            if (!AccountExists(this, FTokenList.get_Strings(1))) {
                                if (FOptionDefineNotDefinedAccountsIfUsed) {
                                    AddAutomaticAddedAccount(this, FTokenList.get_Strings(1));
                                    if (FAtLeastOneAccountNameRecordExists) {
                                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@21@", FTokenList.get_Strings(1), AutomaticAddedAccountName() });
                                    }
                                }
                                else if (FAtLeastOneAccountNameRecordExists) {
                                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@22@", FTokenList.get_Strings(1) });
                                }
                            }
                            // Unlike the other branches, the store goes through the SieModel
                            // member rather than FSieModel. Codes 1 and 2 each add their own
                            // message with the whole line.
                            result = SieModel.AddAccountSRUCode(FTokenList.get_Strings(1), FTokenList.get_Strings(2));
                            switch (result) {
                                case 1:
                                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@23@", FTokenList.Text });
                                    break;
                                case 2:
                                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@24@", FTokenList.Text });
                                    break;
                            }
                        }
                    }
                }
                // The class messages appear even when FOptionAllowSRUCodesForAllAccountClasses let
                // the code be stored.
                if (!IsValidAccountNumber(this, FTokenList.get_Strings(1))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@25@", FTokenList.Text });
                }
                else if (MiscRoutines.IsValidInternalAccountingAccountNumber(FTokenList.get_Strings(1), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@26@", FTokenList.Text });
                }
                else if (MiscRoutines.IsValidAccountClassZeroAccountNumber(FTokenList.get_Strings(1), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@26B@", FTokenList.Text });
                }
                // SruCodeIsCorrect decides this message. It is a separate predicate from
                // SruCodeIsValid, which decides storage.
                if (!SruCodeIsCorrect(this, FTokenList.get_Strings(2))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@27@", FTokenList.Text });
                }
            }
            else if (SameString(recordType, "DIM")) {
                EnsureTokenCount(this, 2);
                // DIM uses the limit 80 for the id and 100 for the name. AddObjectType receives an
                // empty third argument, while UNDERDIM passes its super type id in that position.
                string objectTypeId = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(1), 1, 80));
                string objectTypeName = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), 1, 100));
                // An empty id is reported and nothing is stored. The name checks below still run.
                if (!SameString(FTokenList.get_Strings(1), SysUtils.EmptyStr)) {
                    result = FSieModel.AddObjectType(objectTypeId, objectTypeName, SysUtils.EmptyStr);
                    // Codes 1 to 4 share one message. Any other code, including 0, is silent.
                    switch (result) {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                            break;
                    }
                }
                else {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                if (TextLength(FTokenList.get_Strings(1)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(1))), SysUtils.IntToStr(80), FTokenList.get_Strings(1), objectTypeId });
                }
                if (!SameString(FTokenList.get_Strings(2), SysUtils.EmptyStr)) {
                    string expectedName;
                    string otherObjectTypeId;
                    // With a non-empty name, two checks run. A reserved id must carry the name
                    // ReservedObjectTypeNameIsCorrect expects, and a failure is reported with that
                    // expected name. The name must also not already belong to another type id, and
                    // a failure is reported with that id.
                    if (IsReservedObjectType(objectTypeId) && !ReservedObjectTypeNameIsCorrect(this, objectTypeId, objectTypeName, out expectedName)) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { objectTypeId, objectTypeName, expectedName });
                    }
                    // The uniqueness check runs for reserved and non-reserved ids alike.
                    if (!ObjectTypeNameIsUnique(objectTypeName, objectTypeId, out otherObjectTypeId)) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { objectTypeName, objectTypeId, otherObjectTypeId });
                    }
                }
                else {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                if (TextLength(FTokenList.get_Strings(2)) > 100) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(2))), SysUtils.IntToStr(100), FTokenList.get_Strings(2), objectTypeName });
                }
            }
            else if (SameString(recordType, "UNDERDIM")) {
                // UNDERDIM reads the id, the name and the super type id, with limits of 80, 100
                // and 80.
                EnsureTokenCount(this, 3);
                string objectTypeId = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(1), 1, 80));
                string objectTypeName = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), 1, 100));
                string superObjectTypeId = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(3), 1, 80));
                bool bothIdsGiven;
                // The sub-type is added only when both ids are non-empty and differ. This test
                // compares the raw tokens, while the self-reference message further down compares
                // the derived ids.
                if (!SameString(FTokenList.get_Strings(1), SysUtils.EmptyStr)) {
                    bothIdsGiven = !SameString(FTokenList.get_Strings(3), SysUtils.EmptyStr);
                }
                else {
                    bothIdsGiven = false;
                }
                // The same four result codes as for DIM share one message.
                if (bothIdsGiven && !SameString(FTokenList.get_Strings(1), FTokenList.get_Strings(3))) {
                    result = FSieModel.AddObjectType(objectTypeId, objectTypeName, superObjectTypeId);
                    switch (result) {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                            break;
                    }
                }
                // Each empty or over-long field is reported separately, whether or not the type
                // was added.
                if (SameString(FTokenList.get_Strings(1), SysUtils.EmptyStr)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                if (TextLength(FTokenList.get_Strings(1)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(1))), SysUtils.IntToStr(80), FTokenList.get_Strings(1), objectTypeId });
                }
                if (!SameString(FTokenList.get_Strings(2), SysUtils.EmptyStr)) {
                    string expectedName;
                    string otherObjectTypeId;
                    if (IsReservedObjectType(objectTypeId) && !ReservedObjectTypeNameIsCorrect(this, objectTypeId, objectTypeName, out expectedName)) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { objectTypeId, objectTypeName, expectedName });
                    }
                    if (!ObjectTypeNameIsUnique(objectTypeName, objectTypeId, out otherObjectTypeId)) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { objectTypeName, objectTypeId, otherObjectTypeId });
                    }
                }
                else {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                if (TextLength(FTokenList.get_Strings(2)) > 100) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(2))), SysUtils.IntToStr(100), FTokenList.get_Strings(2), objectTypeName });
                }
                if (SameString(FTokenList.get_Strings(3), SysUtils.EmptyStr)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                if (TextLength(FTokenList.get_Strings(3)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(3))), SysUtils.IntToStr(80), FTokenList.get_Strings(3), superObjectTypeId });
                }
                // A sub-type naming itself as super type is reported in addition to not being
                // added.
                if (SameString(objectTypeId, superObjectTypeId)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                // Type id "2" must name "1" as its super type. Any other super id is reported with
                // both expected ids and the one found.
                if (SameString(objectTypeId, "2") && !SameString(superObjectTypeId, "1")) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "2", "1", superObjectTypeId });
                }
            }
            else if (SameString(recordType, "OBJEKT")) {
                EnsureTokenCount(this, 3);
                string objectTypeId = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(1), 1, 80));
                string objectId = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), 1, 80));
                string objectName = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(3), 1, 100));
                // AddObject runs only when both the type id and the object id are present.
                // Otherwise result keeps its initial 0, the switch below adds nothing, and each
                // empty field gets its own message instead.
                if (!SameString(FTokenList.get_Strings(1), SysUtils.EmptyStr)) {
                    if (!SameString(FTokenList.get_Strings(2), SysUtils.EmptyStr)) {
                        result = FSieModel.AddObject(objectId, objectName, objectTypeId);
                    }
                }
                // Codes 1 to 3 from AddObject share one message. Other codes, including 0, are
                // silent.
                switch (result) {
                    case 1:
                    case 2:
                    case 3:
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                        break;
                }
                // Emptiness and length are checked per field: 80 for the type id and object id,
                // 100 for the name.
                if (SameString(FTokenList.get_Strings(1), SysUtils.EmptyStr)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                if (TextLength(FTokenList.get_Strings(1)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(1))), SysUtils.IntToStr(80), FTokenList.get_Strings(1), objectTypeId });
                }
                if (SameString(FTokenList.get_Strings(2), SysUtils.EmptyStr)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                if (TextLength(FTokenList.get_Strings(2)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(2))), SysUtils.IntToStr(80), FTokenList.get_Strings(2), objectId });
                }
                if (SameString(FTokenList.get_Strings(3), SysUtils.EmptyStr)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                if (TextLength(FTokenList.get_Strings(3)) > 100) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(3))), SysUtils.IntToStr(100), FTokenList.get_Strings(3), objectName });
                }
            }
            else if (SameString(recordType, "IB") || SameString(recordType, "OPENBAL")) {
                // IB and the later branches UB, OIB, OUB and RES share one pattern. First they try
                // to make the year exist. Then they store when year, account, amount and quantity
                // are all usable. Finally they report each problem on its own.
                EnsureTokenCount(this, 4);
                // A missing year other than "0" may be added by AddPossiblyYear when
                // FOptionDefineNotDefinedFinancialYearsIfUsed is set, with a message only if it
                // really was added. A missing year "0" may instead be obtained through
                // AskUserForLastFinancialYear. FinancialYearExists is asked again afterwards, so a
                // year created here counts for storage.
                if (!FinancialYearExists(this, FTokenList.get_Strings(1))) {
                    if (!SameString(FTokenList.get_Strings(1), "0")) {
                        if (FOptionDefineNotDefinedFinancialYearsIfUsed) {
                            bool yearAdded = AddPossiblyYear(FTokenList.get_Strings(1));
                            if (yearAdded) {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@28@", FTokenList.Text });
                            }
                        }
                    }
                    else if (FOptionAskUserForLastFinancialYearIfUsedAndNotDefined) {
                        // Year "0" is never handed to AddPossiblyYear; it can only be provided
                        // through AskUserForLastFinancialYear.
                        AskUserForLastFinancialYear(this);
                    }
                }
                // The amount's validity is computed once and reused by both storage and the
                // messages.
                bool amountIsValid = IsValidAmount(FTokenList.get_Strings(3));
                // Storage needs all three: an existing year, a valid account number and a valid
                // amount.
                if (FinancialYearExists(this, FTokenList.get_Strings(1)) && IsValidAccountNumber(this, FTokenList.get_Strings(2)) && amountIsValid) {
                    bool quantityIsValid;
                    // An empty quantity is acceptable. A non-empty one must pass IsValidQuantity,
                    // otherwise the balance is not stored at all.
                    if (SameString(FTokenList.get_Strings(4), SysUtils.EmptyStr)) {
                        quantityIsValid = true;
                    }
                    else {
                        quantityIsValid = IsValidQuantity(FTokenList.get_Strings(4));
                    }
                    if (quantityIsValid) {
                        // The amount goes through AdjustDecimalSymbolAndDeleteThousandSeparators
                        // before StrToCurr, so StrToCurr sees the text in the form that helper
                        // produces. The year is converted to the model's numbering as in RAR.
                        FSieModel.AddOpeningBalance(MiscRoutines.ConvertSieYearNumberToSieModelYearNumber(SysUtils.StrToInt(FTokenList.get_Strings(1))), FTokenList.get_Strings(2), SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(FTokenList.get_Strings(3))), StrToQuantity(this, FTokenList.get_Strings(4)), SysUtils.EmptyStr);
                        // The balance is stored before the account is defined. A missing account
                        // is added afterwards only when the option allows it, with a message only
                        // if FAtLeastOneAccountNameRecordExists.
                        if (!AccountExists(this, FTokenList.get_Strings(2))) {
                            if (FOptionDefineNotDefinedAccountsIfUsed) {
                                AddAutomaticAddedAccount(this, FTokenList.get_Strings(2));
                                if (FAtLeastOneAccountNameRecordExists) {
                                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@29@", FTokenList.get_Strings(2), AutomaticAddedAccountName() });
                                }
                            }
                            else if (FAtLeastOneAccountNameRecordExists) {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@30@", FTokenList.get_Strings(2) });
                            }
                        }
                    }
                }
                // Year messages cover two cases: an invalid year number, or a valid number that
                // still has no year after the attempts above.
                if (!IsValidYearNumber(FTokenList.get_Strings(1))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@31@", FTokenList.Text });
                }
                else if (!FinancialYearExists(this, FTokenList.get_Strings(1))) {
                    // The message depends on why the year is missing: a non-"0" year with or
                    // without automatic definition, year "0" after asking, or year "0" without
                    // asking.
                    if (!SameString(FTokenList.get_Strings(1), "0")) {
                        if (FOptionDefineNotDefinedFinancialYearsIfUsed) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@32@", FTokenList.get_Strings(1) });
                        }
                        else {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@33@", FTokenList.get_Strings(1) });
                        }
                    }
                    else if (FOptionAskUserForLastFinancialYearIfUsedAndNotDefined) {
                        // For year "0" with the ask option, a year that is still missing also sets
                        // FStopProcessingFile.
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@34@", FTokenList.get_Strings(1) });
                        FStopProcessingFile = true;
                    }
                    else {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@35@", FTokenList.get_Strings(1) });
                    }
                }
                // Account messages are exclusive and ordered: invalid, internal-accounting,
                // class-zero, then not an asset or liability account. The last one carries the
                // expected group text.
                if (!IsValidAccountNumber(this, FTokenList.get_Strings(2))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@36@", FTokenList.Text });
                }
                else if (MiscRoutines.IsValidInternalAccountingAccountNumber(FTokenList.get_Strings(2), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@37@", FTokenList.Text });
                }
                else if (MiscRoutines.IsValidAccountClassZeroAccountNumber(FTokenList.get_Strings(2), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@37B@", FTokenList.Text });
                }
                else if (!MiscRoutines.IsValidAssetOrLiabilityAccountNumber(FTokenList.get_Strings(2), true, false, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@38@", FTokenList.Text, ExpectedGroupNameText(this, FTokenList.get_Strings(2), true) });
                }
                // The decimal checks run from the stricter limit down. A NumberOfDecimals of 5
                // gives only the above-4 message, 3 gives only the above-2 message, and 2 or fewer
                // gives none.
                if (!amountIsValid) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@39@", FTokenList.Text });
                }
                else if (NumberOfDecimals(FTokenList.get_Strings(3)) > 4) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@40@", FTokenList.Text });
                }
                else if (NumberOfDecimals(FTokenList.get_Strings(3)) > 2) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@41@", FTokenList.Text });
                }
                // Quantity checks apply only when a quantity is given. Its only decimal limit is
                // 4.
                if (!SameString(FTokenList.get_Strings(4), SysUtils.EmptyStr)) {
                    if (!IsValidQuantity(FTokenList.get_Strings(4))) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@42@", FTokenList.Text });
                    }
                    else if (NumberOfDecimals(FTokenList.get_Strings(4)) > 4) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@43@", FTokenList.Text });
                    }
                }
                // The sign message needs a valid amount, a quantity passing IsValidQuantity, a
                // false AmountAndQuantityHaveSameSign and a quantity that does not convert to
                // zero. A zero quantity therefore never triggers it.
                if (amountIsValid && IsValidQuantity(FTokenList.get_Strings(4)) && !AmountAndQuantityHaveSameSign(this, FTokenList.get_Strings(3), FTokenList.get_Strings(4)) && SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(FTokenList.get_Strings(4))) != (Borland.Delphi.Currency)0) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@45@", FTokenList.Text });
                }
            }
            else if (SameString(recordType, "UB") || SameString(recordType, "CLOSEBAL")) {
                // UB mirrors IB for closing balances, with the same year handling, storage
                // conditions, asset-or-liability account test and message structure, but its own
                // message tags.
                EnsureTokenCount(this, 4);
                if (!FinancialYearExists(this, FTokenList.get_Strings(1))) {
                    if (!SameString(FTokenList.get_Strings(1), "0")) {
                        if (FOptionDefineNotDefinedFinancialYearsIfUsed) {
                            bool yearAdded = AddPossiblyYear(FTokenList.get_Strings(1));
                            if (yearAdded) {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@46@", FTokenList.Text });
                            }
                        }
                    }
                    else if (FOptionAskUserForLastFinancialYearIfUsedAndNotDefined) {
                        AskUserForLastFinancialYear(this);
                    }
                }
                // As in IB, the amount's validity is computed once for storage and messages.
                bool amountIsValid = IsValidAmount(FTokenList.get_Strings(3));
                if (FinancialYearExists(this, FTokenList.get_Strings(1)) && IsValidAccountNumber(this, FTokenList.get_Strings(2)) && amountIsValid) {
                    bool quantityIsValid;
                    if (SameString(FTokenList.get_Strings(4), SysUtils.EmptyStr)) {
                        quantityIsValid = true;
                    }
                    else {
                        quantityIsValid = IsValidQuantity(FTokenList.get_Strings(4));
                    }
                    if (quantityIsValid) {
                        FSieModel.AddClosingBalance(MiscRoutines.ConvertSieYearNumberToSieModelYearNumber(SysUtils.StrToInt(FTokenList.get_Strings(1))), FTokenList.get_Strings(2), SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(FTokenList.get_Strings(3))), StrToQuantity(this, FTokenList.get_Strings(4)), SysUtils.EmptyStr);
                        if (!AccountExists(this, FTokenList.get_Strings(2))) {
                            if (FOptionDefineNotDefinedAccountsIfUsed) {
                                AddAutomaticAddedAccount(this, FTokenList.get_Strings(2));
                                if (FAtLeastOneAccountNameRecordExists) {
                                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@47@", FTokenList.get_Strings(2), AutomaticAddedAccountName() });
                                }
                            }
                            else if (FAtLeastOneAccountNameRecordExists) {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@48@", FTokenList.get_Strings(2) });
                            }
                        }
                    }
                }
                if (!IsValidYearNumber(FTokenList.get_Strings(1))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@49@", FTokenList.Text });
                }
                else if (!FinancialYearExists(this, FTokenList.get_Strings(1))) {
                    if (!SameString(FTokenList.get_Strings(1), "0")) {
                        if (FOptionDefineNotDefinedFinancialYearsIfUsed) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@50@", FTokenList.get_Strings(1) });
                        }
                        else {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@51@", FTokenList.get_Strings(1) });
                        }
                    }
                    else if (FOptionAskUserForLastFinancialYearIfUsedAndNotDefined) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@52@", FTokenList.get_Strings(1) });
                        FStopProcessingFile = true;
                    }
                    else {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@53@", FTokenList.get_Strings(1) });
                    }
                }
                if (!IsValidAccountNumber(this, FTokenList.get_Strings(2))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@54@", FTokenList.Text });
                }
                else if (MiscRoutines.IsValidInternalAccountingAccountNumber(FTokenList.get_Strings(2), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@55@", FTokenList.Text });
                }
                else if (MiscRoutines.IsValidAccountClassZeroAccountNumber(FTokenList.get_Strings(2), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@55B@", FTokenList.Text });
                }
                else if (!MiscRoutines.IsValidAssetOrLiabilityAccountNumber(FTokenList.get_Strings(2), true, false, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@56@", FTokenList.Text, ExpectedGroupNameText(this, FTokenList.get_Strings(2), true) });
                }
                if (!amountIsValid) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@57@", FTokenList.Text });
                }
                else if (NumberOfDecimals(FTokenList.get_Strings(3)) > 4) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@58@", FTokenList.Text });
                }
                else if (NumberOfDecimals(FTokenList.get_Strings(3)) > 2) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@59@", FTokenList.Text });
                }
                if (!SameString(FTokenList.get_Strings(4), SysUtils.EmptyStr)) {
                    if (!IsValidQuantity(FTokenList.get_Strings(4))) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@60@", FTokenList.Text });
                    }
                    else if (NumberOfDecimals(FTokenList.get_Strings(4)) > 4) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@61@", FTokenList.Text });
                    }
                }
                if (amountIsValid && IsValidQuantity(FTokenList.get_Strings(4)) && !AmountAndQuantityHaveSameSign(this, FTokenList.get_Strings(3), FTokenList.get_Strings(4)) && SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(FTokenList.get_Strings(4))) != (Borland.Delphi.Currency)0) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@63@", FTokenList.Text });
                }
            }
            else if (SameString(recordType, "OIB")) {
                // OIB follows the IB pattern, and in addition links the stored balance to an
                // accounting object.
                EnsureTokenCount(this, 4);
                // Holds the stored object opening balance so the object pair can be attached to
                // it. It stays null when nothing was stored.
                SieModelPart2Unit.TObjectOpeningBalance objectOpeningBalance = null;
                if (!FinancialYearExists(this, FTokenList.get_Strings(1))) {
                    if (!SameString(FTokenList.get_Strings(1), "0")) {
                        if (FOptionDefineNotDefinedFinancialYearsIfUsed) {
                            bool yearAdded = AddPossiblyYear(FTokenList.get_Strings(1));
                            if (yearAdded) {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@64@", FTokenList.Text });
                            }
                        }
                    }
                    else if (FOptionAskUserForLastFinancialYearIfUsedAndNotDefined) {
                        AskUserForLastFinancialYear(this);
                    }
                }
                bool amountIsValid = IsValidAmount(FTokenList.get_Strings(3));
                if (FinancialYearExists(this, FTokenList.get_Strings(1)) && IsValidAccountNumber(this, FTokenList.get_Strings(2)) && amountIsValid) {
                    bool quantityIsValid;
                    if (SameString(FTokenList.get_Strings(4), SysUtils.EmptyStr)) {
                        quantityIsValid = true;
                    }
                    else {
                        quantityIsValid = IsValidQuantity(FTokenList.get_Strings(4));
                    }
                    if (quantityIsValid) {
                        // AddObjectOpeningBalance returns the new balance, which is kept for the
                        // association step.
                        objectOpeningBalance = FSieModel.AddObjectOpeningBalance(MiscRoutines.ConvertSieYearNumberToSieModelYearNumber(SysUtils.StrToInt(FTokenList.get_Strings(1))), FTokenList.get_Strings(2), SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(FTokenList.get_Strings(3))), StrToQuantity(this, FTokenList.get_Strings(4)), SysUtils.EmptyStr);
                        if (!AccountExists(this, FTokenList.get_Strings(2))) {
                            if (FOptionDefineNotDefinedAccountsIfUsed) {
                                AddAutomaticAddedAccount(this, FTokenList.get_Strings(2));
                                if (FAtLeastOneAccountNameRecordExists) {
                                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@65@", FTokenList.get_Strings(2), AutomaticAddedAccountName() });
                                }
                            }
                            else if (FAtLeastOneAccountNameRecordExists) {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@66@", FTokenList.get_Strings(2) });
                            }
                        }
                    }
                }
                if (!IsValidYearNumber(FTokenList.get_Strings(1))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@67@", FTokenList.Text });
                }
                else if (!FinancialYearExists(this, FTokenList.get_Strings(1))) {
                    if (!SameString(FTokenList.get_Strings(1), "0")) {
                        if (FOptionDefineNotDefinedFinancialYearsIfUsed) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@68@", FTokenList.get_Strings(1) });
                        }
                        else {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@69@", FTokenList.get_Strings(1) });
                        }
                    }
                    else if (FOptionAskUserForLastFinancialYearIfUsedAndNotDefined) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@70@", FTokenList.get_Strings(1) });
                        FStopProcessingFile = true;
                    }
                    else {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@71@", FTokenList.get_Strings(1) });
                    }
                }
                if (!IsValidAccountNumber(this, FTokenList.get_Strings(2))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@72@", FTokenList.Text });
                }
                else if (MiscRoutines.IsValidInternalAccountingAccountNumber(FTokenList.get_Strings(2), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@73@", FTokenList.Text });
                }
                else if (MiscRoutines.IsValidAccountClassZeroAccountNumber(FTokenList.get_Strings(2), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@73B@", FTokenList.Text });
                }
                else if (!MiscRoutines.IsValidAssetOrLiabilityAccountNumber(FTokenList.get_Strings(2), true, false, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@74@", FTokenList.Text, ExpectedGroupNameText(this, FTokenList.get_Strings(2), true) });
                }
                if (!amountIsValid) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@75@", FTokenList.Text });
                }
                else if (NumberOfDecimals(FTokenList.get_Strings(3)) > 4) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@76@", FTokenList.Text });
                }
                else if (NumberOfDecimals(FTokenList.get_Strings(3)) > 2) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@77@", FTokenList.Text });
                }
                if (!SameString(FTokenList.get_Strings(4), SysUtils.EmptyStr)) {
                    if (!IsValidQuantity(FTokenList.get_Strings(4))) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@78@", FTokenList.Text });
                    }
                    else if (NumberOfDecimals(FTokenList.get_Strings(4)) > 4) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@79@", FTokenList.Text });
                    }
                }
                if (amountIsValid && IsValidQuantity(FTokenList.get_Strings(4)) && !AmountAndQuantityHaveSameSign(this, FTokenList.get_Strings(3), FTokenList.get_Strings(4)) && SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(FTokenList.get_Strings(4))) != (Borland.Delphi.Currency)0) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@81@", FTokenList.Text });
                }
                // Only the first pair in FObjectList is used, with the object type id at index 0
                // and the object id at index 1.
                if (!FOptionDoNotReadAccountingObjectInformation && FObjectList.Count != 0) {
                    string objectId = FObjectList.get_Strings(1);
                    string objectTypeId = FObjectList.get_Strings(0);
                    // A missing type is defined automatically only when the option for reserved or
                    // non-reserved types allows it, and "25" is passed along unchanged.
                    if (!FSieModel.ObjectTypeExists(objectTypeId)) {
                        if (IsReservedObjectType(objectTypeId)) {
                            if (FOptionDefineNotDefinedReservedObjectTypesIfUsed) {
                                AddAutomaticAddedReservedObjectType(objectTypeId, "25");
                            }
                        }
                        else if (FOptionDefineNotDefinedNonReservedObjectTypesIfUsed) {
                            AddAutomaticAddedNonReservedObjectType(objectTypeId, "25");
                        }
                    }
                    // FindObjectByIdAndType overwrites result with its own code through the out
                    // argument.
                    SieModelPart2Unit.TSieObject sieObject = FSieModel.SieObjectCollection.FindObjectByIdAndType(objectId, objectTypeId, out result);
                    if (sieObject != null) {
                        // A found object is attached only when the balance was actually stored.
                        if (objectOpeningBalance != null) {
                            FSieModel.AddObjectOpeningBalanceObjectAssociation(objectOpeningBalance, sieObject);
                        }
                    }
                    else {
                        // A missing object is reported and recorded in
                        // FAttemptToUseUndefinedObjectOrObjectTypeHasBeenDone, even when the
                        // balance itself was stored without it.
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                        FAttemptToUseUndefinedObjectOrObjectTypeHasBeenDone = true;
                    }
                }
            }
            else if (SameString(recordType, "OUB")) {
                // OUB repeats OIB for object closing balances, passing "26" when a type is defined
                // automatically.
                EnsureTokenCount(this, 4);
                SieModelPart2Unit.TObjectClosingBalance objectClosingBalance = null;
                if (!FinancialYearExists(this, FTokenList.get_Strings(1))) {
                    if (!SameString(FTokenList.get_Strings(1), "0")) {
                        if (FOptionDefineNotDefinedFinancialYearsIfUsed) {
                            bool yearAdded = AddPossiblyYear(FTokenList.get_Strings(1));
                            if (yearAdded) {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                            }
                        }
                    }
                    else if (FOptionAskUserForLastFinancialYearIfUsedAndNotDefined) {
                        AskUserForLastFinancialYear(this);
                    }
                }
                bool amountIsValid = IsValidAmount(FTokenList.get_Strings(3));
                if (FinancialYearExists(this, FTokenList.get_Strings(1)) && IsValidAccountNumber(this, FTokenList.get_Strings(2)) && amountIsValid) {
                    bool quantityIsValid;
                    if (SameString(FTokenList.get_Strings(4), SysUtils.EmptyStr)) {
                        quantityIsValid = true;
                    }
                    else {
                        quantityIsValid = IsValidQuantity(FTokenList.get_Strings(4));
                    }
                    if (quantityIsValid) {
                        // AddObjectClosingBalance returns the new balance, which the pair handling
                        // below attaches an object to.
                        objectClosingBalance = FSieModel.AddObjectClosingBalance(MiscRoutines.ConvertSieYearNumberToSieModelYearNumber(SysUtils.StrToInt(FTokenList.get_Strings(1))), FTokenList.get_Strings(2), SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(FTokenList.get_Strings(3))), StrToQuantity(this, FTokenList.get_Strings(4)), SysUtils.EmptyStr);
                        if (!AccountExists(this, FTokenList.get_Strings(2))) {
                            if (FOptionDefineNotDefinedAccountsIfUsed) {
                                AddAutomaticAddedAccount(this, FTokenList.get_Strings(2));
                                if (FAtLeastOneAccountNameRecordExists) {
                                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(2), AutomaticAddedAccountName() });
                                }
                            }
                            else if (FAtLeastOneAccountNameRecordExists) {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(2) });
                            }
                        }
                    }
                }
                if (!IsValidYearNumber(FTokenList.get_Strings(1))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (!FinancialYearExists(this, FTokenList.get_Strings(1))) {
                    if (!SameString(FTokenList.get_Strings(1), "0")) {
                        if (FOptionDefineNotDefinedFinancialYearsIfUsed) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                        }
                        else {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                        }
                    }
                    else if (FOptionAskUserForLastFinancialYearIfUsedAndNotDefined) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                        FStopProcessingFile = true;
                    }
                    else {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                    }
                }
                if (!IsValidAccountNumber(this, FTokenList.get_Strings(2))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (MiscRoutines.IsValidInternalAccountingAccountNumber(FTokenList.get_Strings(2), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (MiscRoutines.IsValidAccountClassZeroAccountNumber(FTokenList.get_Strings(2), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (!MiscRoutines.IsValidAssetOrLiabilityAccountNumber(FTokenList.get_Strings(2), true, false, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text, ExpectedGroupNameText(this, FTokenList.get_Strings(2), true) });
                }
                if (!amountIsValid) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (NumberOfDecimals(FTokenList.get_Strings(3)) > 4) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (NumberOfDecimals(FTokenList.get_Strings(3)) > 2) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                if (!SameString(FTokenList.get_Strings(4), SysUtils.EmptyStr)) {
                    if (!IsValidQuantity(FTokenList.get_Strings(4))) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    else if (NumberOfDecimals(FTokenList.get_Strings(4)) > 4) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                }
                if (amountIsValid && IsValidQuantity(FTokenList.get_Strings(4)) && !AmountAndQuantityHaveSameSign(this, FTokenList.get_Strings(3), FTokenList.get_Strings(4)) && SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(FTokenList.get_Strings(4))) != (Borland.Delphi.Currency)0) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                // Same first-pair lookup and association as OIB.
                if (!FOptionDoNotReadAccountingObjectInformation && FObjectList.Count != 0) {
                    string objectId = FObjectList.get_Strings(1);
                    string objectTypeId = FObjectList.get_Strings(0);
                    if (!FSieModel.ObjectTypeExists(objectTypeId)) {
                        if (IsReservedObjectType(objectTypeId)) {
                            if (FOptionDefineNotDefinedReservedObjectTypesIfUsed) {
                                AddAutomaticAddedReservedObjectType(objectTypeId, "26");
                            }
                        }
                        else if (FOptionDefineNotDefinedNonReservedObjectTypesIfUsed) {
                            AddAutomaticAddedNonReservedObjectType(objectTypeId, "26");
                        }
                    }
                    SieModelPart2Unit.TSieObject sieObject = FSieModel.SieObjectCollection.FindObjectByIdAndType(objectId, objectTypeId, out result);
                    if (sieObject != null) {
                        if (objectClosingBalance != null) {
                            FSieModel.AddObjectClosingBalanceObjectAssociation(objectClosingBalance, sieObject);
                        }
                    }
                    else {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                        FAttemptToUseUndefinedObjectOrObjectTypeHasBeenDone = true;
                    }
                }
            }
            else if (SameString(recordType, "RES")) {
                // RES repeats the IB pattern for result amounts. Its account check expects a
                // revenue or cost account instead of an asset or liability account, and it reads
                // no object pair.
                EnsureTokenCount(this, 4);
                if (!FinancialYearExists(this, FTokenList.get_Strings(1))) {
                    if (!SameString(FTokenList.get_Strings(1), "0")) {
                        if (FOptionDefineNotDefinedFinancialYearsIfUsed) {
                            bool yearAdded = AddPossiblyYear(FTokenList.get_Strings(1));
                            if (yearAdded) {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                            }
                        }
                    }
                    else if (FOptionAskUserForLastFinancialYearIfUsedAndNotDefined) {
                        AskUserForLastFinancialYear(this);
                    }
                }
                // The amount's validity is shared between storage and messages, as in IB.
                bool amountIsValid = IsValidAmount(FTokenList.get_Strings(3));
                if (FinancialYearExists(this, FTokenList.get_Strings(1)) && IsValidAccountNumber(this, FTokenList.get_Strings(2)) && amountIsValid) {
                    bool quantityIsValid;
                    if (SameString(FTokenList.get_Strings(4), SysUtils.EmptyStr)) {
                        quantityIsValid = true;
                    }
                    else {
                        quantityIsValid = IsValidQuantity(FTokenList.get_Strings(4));
                    }
                    if (quantityIsValid) {
                        // AddResultAccount receives the same converted year, account, amount and
                        // quantity as the balance branches, with an empty last argument.
                        FSieModel.AddResultAccount(MiscRoutines.ConvertSieYearNumberToSieModelYearNumber(SysUtils.StrToInt(FTokenList.get_Strings(1))), FTokenList.get_Strings(2), SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(FTokenList.get_Strings(3))), StrToQuantity(this, FTokenList.get_Strings(4)), SysUtils.EmptyStr);
                        if (!AccountExists(this, FTokenList.get_Strings(2))) {
                            if (FOptionDefineNotDefinedAccountsIfUsed) {
                                AddAutomaticAddedAccount(this, FTokenList.get_Strings(2));
                                if (FAtLeastOneAccountNameRecordExists) {
                                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(2), AutomaticAddedAccountName() });
                                }
                            }
                            else if (FAtLeastOneAccountNameRecordExists) {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(2) });
                            }
                        }
                    }
                }
                if (!IsValidYearNumber(FTokenList.get_Strings(1))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (!FinancialYearExists(this, FTokenList.get_Strings(1))) {
                    if (!SameString(FTokenList.get_Strings(1), "0")) {
                        if (FOptionDefineNotDefinedFinancialYearsIfUsed) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                        }
                        else {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                        }
                    }
                    else if (FOptionAskUserForLastFinancialYearIfUsedAndNotDefined) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                        FStopProcessingFile = true;
                    }
                    else {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                    }
                }
                // The account message order matches IB, with a revenue-or-cost test last.
                if (!IsValidAccountNumber(this, FTokenList.get_Strings(2))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (MiscRoutines.IsValidInternalAccountingAccountNumber(FTokenList.get_Strings(2), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (MiscRoutines.IsValidAccountClassZeroAccountNumber(FTokenList.get_Strings(2), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (!MiscRoutines.IsValidRevenueOrCostAccountNumber(FTokenList.get_Strings(2), true, false, FSieModel)) {
                    // Failing IsValidRevenueOrCostAccountNumber is reported together with the
                    // expected group text.
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text, ExpectedGroupNameText(this, FTokenList.get_Strings(2), true) });
                }
                if (!amountIsValid) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (NumberOfDecimals(FTokenList.get_Strings(3)) > 4) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (NumberOfDecimals(FTokenList.get_Strings(3)) > 2) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                if (!SameString(FTokenList.get_Strings(4), SysUtils.EmptyStr)) {
                    if (!IsValidQuantity(FTokenList.get_Strings(4))) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    else if (NumberOfDecimals(FTokenList.get_Strings(4)) > 4) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                }
                if (amountIsValid && IsValidQuantity(FTokenList.get_Strings(4)) && !AmountAndQuantityHaveSameSign(this, FTokenList.get_Strings(3), FTokenList.get_Strings(4)) && SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(FTokenList.get_Strings(4))) != (Borland.Delphi.Currency)0) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
            }
            else if (SameString(recordType, "PSALDO")) {
                // PSALDO reads year, period, account, amount and quantity, so it ensures five
                // fields.
                EnsureTokenCount(this, 5);
                // When the model's SieType is "2", a PSALDO line with object pairs is reported and
                // nothing else in this branch runs, not even the year, period or account checks.
                if (SameString(FSieModel.SieType, "2") && FObjectList.Count != 0) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else {
                    SieModelPart2Unit.TBalance balance = null;
                    if (!FinancialYearExists(this, FTokenList.get_Strings(1))) {
                        if (!SameString(FTokenList.get_Strings(1), "0")) {
                            if (FOptionDefineNotDefinedFinancialYearsIfUsed) {
                                bool yearAdded = AddPossiblyYear(FTokenList.get_Strings(1));
                                if (yearAdded) {
                                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                                }
                            }
                        }
                        else if (FOptionAskUserForLastFinancialYearIfUsedAndNotDefined) {
                            AskUserForLastFinancialYear(this);
                        }
                    }
                    // The period gets its own hundred-year correction.
                    string period = FTokenList.get_Strings(2);
                    string correctedPeriod;
                    // A corrected period is accepted only when the year exists and the corrected
                    // period lies inside that year. The year test comes after the possible
                    // AddPossiblyYear call above, so a year created by this line counts.
                    if (FOptionChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong && !PeriodIsValid(period) && IsPeriodMaybeHundredYearsWrong(period, out correctedPeriod) && FinancialYearExists(this, FTokenList.get_Strings(1)) && PeriodIsInFinancialYear(this, correctedPeriod, FTokenList.get_Strings(1))) {
                        period = correctedPeriod;
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@C16@", FTokenList.get_Strings(2), period });
                    }
                    bool amountIsValid = IsValidAmount(FTokenList.get_Strings(4));
                    // Storage also needs a valid period, which PeriodToDate turns into the date
                    // stored with the balance.
                    if (FinancialYearExists(this, FTokenList.get_Strings(1)) && PeriodIsValid(period) && IsValidAccountNumber(this, FTokenList.get_Strings(3)) && amountIsValid) {
                        bool quantityIsValid;
                        if (SameString(FTokenList.get_Strings(5), SysUtils.EmptyStr)) {
                            quantityIsValid = true;
                        }
                        else {
                            quantityIsValid = IsValidQuantity(FTokenList.get_Strings(5));
                        }
                        if (quantityIsValid) {
                            // The returned balance is kept so an object can be attached to it
                            // below.
                            balance = FSieModel.AddBalance(MiscRoutines.ConvertSieYearNumberToSieModelYearNumber(SysUtils.StrToInt(FTokenList.get_Strings(1))), FTokenList.get_Strings(3), SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(FTokenList.get_Strings(4))), StrToQuantity(this, FTokenList.get_Strings(5)), PeriodToDate(period));
                            if (!AccountExists(this, FTokenList.get_Strings(3))) {
                                if (FOptionDefineNotDefinedAccountsIfUsed) {
                                    AddAutomaticAddedAccount(this, FTokenList.get_Strings(3));
                                    if (FAtLeastOneAccountNameRecordExists) {
                                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(3), AutomaticAddedAccountName() });
                                    }
                                }
                                else if (FAtLeastOneAccountNameRecordExists) {
                                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(3) });
                                }
                            }
                        }
                    }
                    // The year messages follow the IB structure, including the stop for an
                    // unresolved year "0".
                    if (!IsValidYearNumber(FTokenList.get_Strings(1))) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    else if (!FinancialYearExists(this, FTokenList.get_Strings(1))) {
                        if (!SameString(FTokenList.get_Strings(1), "0")) {
                            if (FOptionDefineNotDefinedFinancialYearsIfUsed) {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                            }
                            else {
                                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                            }
                        }
                        else if (FOptionAskUserForLastFinancialYearIfUsedAndNotDefined) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                            FStopProcessingFile = true;
                        }
                        else {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                        }
                    }
                    // An invalid period and a valid period outside an existing year get separate
                    // messages.
                    if (!PeriodIsValid(period)) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    else if (FinancialYearExists(this, FTokenList.get_Strings(1)) && !PeriodIsInFinancialYear(this, period, FTokenList.get_Strings(1))) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    // Unlike IB and RES, PSALDO has no account-group test after the class checks.
                    if (!IsValidAccountNumber(this, FTokenList.get_Strings(3))) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    else if (MiscRoutines.IsValidInternalAccountingAccountNumber(FTokenList.get_Strings(3), true, FSieModel)) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    else if (MiscRoutines.IsValidAccountClassZeroAccountNumber(FTokenList.get_Strings(3), true, FSieModel)) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    if (!amountIsValid) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    else if (NumberOfDecimals(FTokenList.get_Strings(4)) > 4) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    else if (NumberOfDecimals(FTokenList.get_Strings(4)) > 2) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    // Quantity and sign checks match IB, with the amount in token 4 and the
                    // quantity in token 5.
                    if (!SameString(FTokenList.get_Strings(5), SysUtils.EmptyStr)) {
                        if (!IsValidQuantity(FTokenList.get_Strings(5))) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                        }
                        else if (NumberOfDecimals(FTokenList.get_Strings(5)) > 4) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                        }
                    }
                    if (amountIsValid && IsValidQuantity(FTokenList.get_Strings(5)) && !AmountAndQuantityHaveSameSign(this, FTokenList.get_Strings(4), FTokenList.get_Strings(5)) && SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(FTokenList.get_Strings(5))) != (Borland.Delphi.Currency)0) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    // Object pair handling matches OIB, passing "28" when a type is defined
                    // automatically and using the balance from AddBalance as the target.
                    if (!FOptionDoNotReadAccountingObjectInformation && FObjectList.Count != 0) {
                        string objectId = FObjectList.get_Strings(1);
                        string objectTypeId = FObjectList.get_Strings(0);
                        if (!FSieModel.ObjectTypeExists(objectTypeId)) {
                            if (IsReservedObjectType(objectTypeId)) {
                                if (FOptionDefineNotDefinedReservedObjectTypesIfUsed) {
                                    AddAutomaticAddedReservedObjectType(objectTypeId, "28");
                                }
                            }
                            else if (FOptionDefineNotDefinedNonReservedObjectTypesIfUsed) {
                                AddAutomaticAddedNonReservedObjectType(objectTypeId, "28");
                            }
                        }
                        SieModelPart2Unit.TSieObject sieObject = FSieModel.SieObjectCollection.FindObjectByIdAndType(objectId, objectTypeId, out result);
                        if (sieObject != null) {
                            if (balance != null) {
                                FSieModel.AddBalanceObjectAssociation(balance, sieObject);
                            }
                        }
                        else {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                            FAttemptToUseUndefinedObjectOrObjectTypeHasBeenDone = true;
                        }
                    }
                }
            }
            else if (SameString(recordType, "PBUDGET")) {
                // PBUDGET reads five fields but stores none of them.
                EnsureTokenCount(this, 5);
                // Only the first PBUDGET record is reported. FPeriodBudgetRecordFound suppresses
                // the message for later ones.
                if (!FPeriodBudgetRecordFound) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    FPeriodBudgetRecordFound = true;
                }
            }
            else if ((SameString(recordType, "VER") || SameString(recordType, "VOUCHER")) && !FOptionDoNotReadJournalEntries) {
                // When FOptionDoNotReadJournalEntries is set, the branch condition fails. The line
                // then falls through to the final else and is reported like an unknown record, and
                // the same happens to the TRANS group below.
                EnsureTokenCount(this, 6);
                // Tokens 3 and 5, the entry date and the registration date, are rewritten in place
                // first.
                FTokenList.set_Strings(3, MiscRoutines.AdjustPossiblyNorwegianDateFormatBug(FTokenList.get_Strings(3)));
                FTokenList.set_Strings(5, MiscRoutines.AdjustPossiblyNorwegianDateFormatBug(FTokenList.get_Strings(5)));
                // Each date may get a hundred-year candidate, as in RAR.
                bool journalEntryDateCorrected = false;
                string journalEntryDate = FTokenList.get_Strings(3);
                if (FOptionChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong && !MiscRoutines.IsValidDate(journalEntryDate) && MiscRoutines.IsDateMaybeHundredYearsWrong(journalEntryDate, out correctedText)) {
                    journalEntryDateCorrected = true;
                    journalEntryDate = correctedText;
                }
                bool registrationDateCorrected = false;
                string registrationDate = FTokenList.get_Strings(5);
                if (FOptionChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong && !MiscRoutines.IsValidDate(registrationDate) && MiscRoutines.IsDateMaybeHundredYearsWrong(registrationDate, out correctedText)) {
                    registrationDateCorrected = true;
                    registrationDate = correctedText;
                }
                // Corrections survive only when the two dates, after correction, are at most 364
                // days apart. Each kept correction must also not be after today or after the
                // generation date; a correction failing that reverts only its own date.
                if (journalEntryDateCorrected | registrationDateCorrected) {
                    // StringToDate values are compared on the same day scale as SysUtils.Date, so
                    // 364 is the largest gap allowed. A gap of 365 reverts both dates to the
                    // tokens.
                    if (!(Math.Abs(MiscRoutines.StringToDate(journalEntryDate) - MiscRoutines.StringToDate(registrationDate)) > 364)) {
                        // A corrected entry date is announced and kept, or else the entry date
                        // falls back to token 3.
                        if (journalEntryDateCorrected && MiscRoutines.StringToDate(journalEntryDate) <= (double)SysUtils.Date() && !IsDateAfterGenerationDate(journalEntryDate)) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@C11@", FTokenList.get_Strings(3), journalEntryDate });
                        }
                        else {
                            journalEntryDate = FTokenList.get_Strings(3);
                        }
                        if (registrationDateCorrected && MiscRoutines.StringToDate(registrationDate) <= (double)SysUtils.Date() && !IsDateAfterGenerationDate(registrationDate)) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@C12@", FTokenList.get_Strings(5), registrationDate });
                        }
                        else {
                            registrationDate = FTokenList.get_Strings(5);
                        }
                    }
                    else {
                        journalEntryDate = FTokenList.get_Strings(3);
                        registrationDate = FTokenList.get_Strings(5);
                    }
                }
                // Special treatment 1 applies only to journal id "A" (case-insensitive). The id is
                // split when two helper results for the entry id compare a certain way: the one
                // for 1, 1 outside "0".."9", and the one for the last position (TextLength, 1)
                // inside it.
                if (FUseSpecialTreatment1 && SameString(SysUtils.UpperCase(FTokenList.get_Strings(1), Borland.Vcl.TLocaleOptions.loUserLocale), "A")) {
                    if (CompareStrings(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), 1, 1), "9") > 0 || CompareStrings(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), 1, 1), "0") < 0) {
                        string lastCharacter = DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), TextLength(FTokenList.get_Strings(2)), 1);
                        if (CompareStrings(lastCharacter, "0") >= 0 && CompareStrings(lastCharacter, "9") <= 0) {
                            int idLength = TextLength(FTokenList.get_Strings(2));
                            // The scan starts at position 2 and stops at the first position whose
                            // helper value compares inside "0".."9". Token 1 is rebuilt from the
                            // helper with 1 and index - 1, and token 2 from index and TextLength -
                            // index + 1; together these arguments span the whole id. The last
                            // position always qualifies, so a split always happens once this loop
                            // runs.
                            for (index = 2; index <= idLength; index++) {
                                if (CompareStrings(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), index, 1), "0") >= 0 && CompareStrings(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), index, 1), "9") <= 0) {
                                    FTokenList.set_Strings(1, DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), 1, index - 1));
                                    FTokenList.set_Strings(2, DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(2), index, TextLength(FTokenList.get_Strings(2)) - index + 1));
                                    break;
                                }
                            }
                        }
                    }
                }
                // The entry text uses the limit 160 and the signature the limit 80.
                string journalEntryText = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(4), 1, 160));
                string signature = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(6), 1, 80));
                // The current journal entry is opened before AddJournalEntry is tried. TRANS lines
                // that follow are attributed to it even when it is not saved, and they are then
                // reported unless the entry proved to be old.
                FACurrentJournalEntryExists = true;
                // The ids stored here come after any split by special treatment 1.
                FCurrentJournalEntrysJournalId = FTokenList.get_Strings(1);
                FCurrentJournalEntrysId = FTokenList.get_Strings(2);
                FStrCurrentJournalEntrysJournalEntryDate = journalEntryDate;
                FCurrentJournalEntryIsSaved = false;
                FCurrentJournalEntryIsOld = false;
                // The journal id may be at most 30 characters after trimming. Together with
                // JournalEntryIdIsValid, this decides whether AddJournalEntry is tried. If either
                // check fails, the entry stays neither saved nor old.
                bool journalIdLengthIsValid = TextLength(SysUtils.Trim(FTokenList.get_Strings(1))) <= 30;
                if (journalIdLengthIsValid && JournalEntryIdIsValid(this, FTokenList.get_Strings(2))) {
                    // AddJournalEntry also returns the beginning and end of the entry's financial
                    // year through out fields. The TRANS group uses them to filter and check
                    // ledger dates.
                    result = FSieModel.AddJournalEntry(FTokenList.get_Strings(1), SysUtils.EmptyStr, FTokenList.get_Strings(2), journalEntryText, MiscRoutines.StringToDate(journalEntryDate), MiscRoutines.StringToDate(registrationDate), signature, out FCurrentJournalEntrysFinancialYearBeginningDate, out FCurrentJournalEntrysFinancialYearEndDate);
                    // Code 1 is reported. Code 2 marks the entry old and counts it in
                    // FOldJournalEntryCount. Any other code marks the entry saved.
                    switch (result) {
                        case 1:
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                            break;
                        case 2:
                            FOldJournalEntryCount = FOldJournalEntryCount + 1;
                            FCurrentJournalEntryIsOld = true;
                            break;
                        default:
                            FCurrentJournalEntryIsSaved = true;
                            break;
                    }
                }
                // The messages re-check the same conditions as the gate above, one message per
                // failure.
                if (TextLength(SysUtils.Trim(FTokenList.get_Strings(1))) > 30) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                if (!JournalEntryIdIsValid(this, FTokenList.get_Strings(2))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                // The entry date messages are exclusive: invalid, after today, or after the
                // generation date.
                if (!MiscRoutines.IsValidDate(journalEntryDate)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (MiscRoutines.StringToDate(journalEntryDate) > (double)SysUtils.Date()) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (IsDateAfterGenerationDate(journalEntryDate)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                if (TextLength(FTokenList.get_Strings(4)) > 160) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(4))), SysUtils.IntToStr(160), FTokenList.get_Strings(4), journalEntryText });
                }
                // An empty registration date does not count as invalid and gets no invalid-date
                // message.
                bool registrationDateIsInvalid;
                if (!SameString(registrationDate, SysUtils.EmptyStr)) {
                    registrationDateIsInvalid = !MiscRoutines.IsValidDate(registrationDate);
                }
                else {
                    registrationDateIsInvalid = false;
                }
                if (registrationDateIsInvalid) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (MiscRoutines.StringToDate(registrationDate) > (double)SysUtils.Date()) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (IsDateAfterGenerationDate(registrationDate)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                // A gap of more than 364 days between two valid dates is reported. The gap is
                // formatted with "%.0f", so it appears as a whole number.
                if (MiscRoutines.IsValidDate(journalEntryDate) && MiscRoutines.IsValidDate(registrationDate) && Math.Abs(MiscRoutines.StringToDate(journalEntryDate) - MiscRoutines.StringToDate(registrationDate)) > 364) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text, SysUtils.Format("%.0f", new object[] { Math.Abs(MiscRoutines.StringToDate(journalEntryDate) - MiscRoutines.StringToDate(registrationDate)) }) });
                }
                if (TextLength(FTokenList.get_Strings(6)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(6))), SysUtils.IntToStr(80), FTokenList.get_Strings(6), signature });
                }
            }
            else if ((SameString(recordType, "TRANS") || SameString(recordType, "RTRANS") || SameString(recordType, "BTRANS")) && !FOptionDoNotReadJournalEntries) {
                // RTRANS and TRANS work as a pair. RTRANS is stored as an added entry and sets
                // FDiscardNextNormalLedgerEntryRecord, so the next TRANS clears the flag and
                // returns at once. For RTRANS, TRANS, TRANS, the first TRANS is skipped and the
                // second is read. BTRANS clears the flag and returns without any check or message,
                // so a TRANS after it is read normally.
                SieModelLedgerEntryUnit.TLedgerEntryStatus ledgerEntryStatus;
                // These early returns come after the line has already fed the checksum and passed
                // LineShallBeProcessed.
                if (SameString(recordType, "TRANS")) {
                    if (FDiscardNextNormalLedgerEntryRecord) {
                        FDiscardNextNormalLedgerEntryRecord = false;
                        return;
                    }
                    ledgerEntryStatus = SieModelLedgerEntryUnit.TLedgerEntryStatus.lesNormal;
                }
                else if (SameString(recordType, "RTRANS")) {
                    // The RTRANS record itself continues below and is stored with status lesAdded.
                    FDiscardNextNormalLedgerEntryRecord = true;
                    ledgerEntryStatus = SieModelLedgerEntryUnit.TLedgerEntryStatus.lesAdded;
                }
                else {
                    // BTRANS also resets the discard flag, so an RTRANS followed by BTRANS no
                    // longer suppresses the next TRANS.
                    FDiscardNextNormalLedgerEntryRecord = false;
                    return;
                }
                // Tokens 1 to 6 are account, amount, date, text, quantity and signature.
                EnsureTokenCount(this, 6);
                FTokenList.set_Strings(3, MiscRoutines.AdjustPossiblyNorwegianDateFormatBug(FTokenList.get_Strings(3)));
                string transactionDate = FTokenList.get_Strings(3);
                // The date candidate must pass the same gates as OMFATTN: not after today and not
                // after the generation date.
                if (FOptionChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong && !MiscRoutines.IsValidDate(transactionDate) && MiscRoutines.IsDateMaybeHundredYearsWrong(transactionDate, out correctedText) && MiscRoutines.StringToDate(correctedText) <= (double)SysUtils.Date() && !IsDateAfterGenerationDate(correctedText)) {
                    // When the current entry is saved and has a valid date, the candidate must
                    // also lie within 364 days of that date. Otherwise the date stays as written.
                    if (!FACurrentJournalEntryExists || !FCurrentJournalEntryIsSaved || !MiscRoutines.IsValidDate(FStrCurrentJournalEntrysJournalEntryDate) || !(Math.Abs(MiscRoutines.StringToDate(correctedText) - MiscRoutines.StringToDate(FStrCurrentJournalEntrysJournalEntryDate)) > 364)) {
                        transactionDate = correctedText;
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { "@C13@", FTokenList.get_Strings(3), transactionDate });
                    }
                }
                string transactionText = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(4), 1, 160));
                bool quantityIsUsable;
                // An invalid non-empty quantity is replaced by an empty one, so the ledger entry
                // can still be stored. The quantity is still reported further down.
                if (SameString(FTokenList.get_Strings(5), SysUtils.EmptyStr)) {
                    quantityIsUsable = true;
                }
                else {
                    quantityIsUsable = IsValidQuantity(FTokenList.get_Strings(5));
                }
                string quantity;
                if (quantityIsUsable) {
                    quantity = FTokenList.get_Strings(5);
                }
                else {
                    quantity = SysUtils.EmptyStr;
                }
                string signature = SysUtils.Trim(DelphiSystem.__n96faef23f3f411bd0cf79c45(FTokenList.get_Strings(6), 1, 80));
                SieModelLedgerEntryUnit.TLedgerEntry ledgerEntry = null;
                // The amount's validity is computed once for storage and messages.
                bool amountIsValid = IsValidAmount(FTokenList.get_Strings(2));
                // Storage needs an open and saved current entry, plus a valid account and a valid
                // amount; the single & evaluates both tests.
                if (FACurrentJournalEntryExists) {
                    if (FCurrentJournalEntryIsSaved) {
                        if (IsValidAccountNumber(this, FTokenList.get_Strings(1)) & amountIsValid) {
                            // With FOptionDoNotReadLedgerEntriesWithDateOutsideFinancialYear set,
                            // the date must be invalid or lie inside the entry's financial year,
                            // with both bounds inclusive. Without the option, every date passes.
                            if (!FOptionDoNotReadLedgerEntriesWithDateOutsideFinancialYear || !MiscRoutines.IsValidDate(transactionDate) || (MiscRoutines.IsValidDate(transactionDate) && MiscRoutines.StringToDate(transactionDate) >= FCurrentJournalEntrysFinancialYearBeginningDate && MiscRoutines.StringToDate(transactionDate) <= FCurrentJournalEntrysFinancialYearEndDate)) {
                                // An empty transaction date takes the journal entry's date when
                                // that date is valid.
                                if (SameString(transactionDate, SysUtils.EmptyStr) && MiscRoutines.IsValidDate(FStrCurrentJournalEntrysJournalEntryDate)) {
                                    transactionDate = FStrCurrentJournalEntrysJournalEntryDate;
                                }
                                // The ledger entry is stored first. A missing account is then
                                // defined automatically when allowed, as in the balance branches.
                                ledgerEntry = FSieModel.AddLedgerEntry(FTokenList.get_Strings(1), transactionText, MiscRoutines.StringToDate(transactionDate), SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(FTokenList.get_Strings(2))), StrToQuantity(this, quantity), signature, ledgerEntryStatus);
                                if (!AccountExists(this, FTokenList.get_Strings(1))) {
                                    if (FOptionDefineNotDefinedAccountsIfUsed) {
                                        AddAutomaticAddedAccount(this, FTokenList.get_Strings(1));
                                        if (FAtLeastOneAccountNameRecordExists) {
                                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1), AutomaticAddedAccountName() });
                                        }
                                    }
                                    else if (FAtLeastOneAccountNameRecordExists) {
                                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.get_Strings(1) });
                                    }
                                }
                            }
                        }
                    }
                    else if (!FCurrentJournalEntryIsOld) {
                        // An open entry that is neither saved nor old makes every ledger line
                        // report the line number, account, amount, date and the entry's ids. Lines
                        // under old entries are dropped silently.
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FStrCurrentLineNumber, FTokenList.get_Strings(1), FTokenList.get_Strings(2), FTokenList.get_Strings(3), FCurrentJournalEntrysJournalId, FCurrentJournalEntrysId });
                    }
                }
                else {
                    // Without an open journal entry, for example after a listed record closed it,
                    // the line is only reported.
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                // The account messages are exclusive: invalid, internal-accounting, then
                // class-zero.
                if (!IsValidAccountNumber(this, FTokenList.get_Strings(1))) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (MiscRoutines.IsValidInternalAccountingAccountNumber(FTokenList.get_Strings(1), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (MiscRoutines.IsValidAccountClassZeroAccountNumber(FTokenList.get_Strings(1), true, FSieModel)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                // The decimal checks on the amount run from the stricter limit down, as in IB.
                if (!amountIsValid) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (NumberOfDecimals(FTokenList.get_Strings(2)) > 4) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                else if (NumberOfDecimals(FTokenList.get_Strings(2)) > 2) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                // An empty date is not reported here; a non-empty invalid one is.
                if (!SameString(transactionDate, SysUtils.EmptyStr) && !MiscRoutines.IsValidDate(transactionDate)) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                // Date-range messages need a valid date and a saved current entry. A date before
                // the year start or after the year end gets one of two messages, depending on
                // whether the option dropped the line.
                if (MiscRoutines.IsValidDate(transactionDate) && FACurrentJournalEntryExists && FCurrentJournalEntryIsSaved) {
                    if (MiscRoutines.StringToDate(transactionDate) < FCurrentJournalEntrysFinancialYearBeginningDate) {
                        if (FOptionDoNotReadLedgerEntriesWithDateOutsideFinancialYear) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                        }
                        else {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                        }
                    }
                    if (MiscRoutines.StringToDate(transactionDate) > FCurrentJournalEntrysFinancialYearEndDate) {
                        if (FOptionDoNotReadLedgerEntriesWithDateOutsideFinancialYear) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                        }
                        else {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                        }
                    }
                    // A date earlier than the entry date is reported only if it is not already
                    // before the year start. A gap above 364 days is reported only if the date
                    // lies inside the year. One out-of-range date therefore does not also produce
                    // these messages.
                    if (MiscRoutines.IsValidDate(FStrCurrentJournalEntrysJournalEntryDate)) {
                        if (MiscRoutines.StringToDate(transactionDate) < MiscRoutines.StringToDate(FStrCurrentJournalEntrysJournalEntryDate) && !(MiscRoutines.StringToDate(transactionDate) < FCurrentJournalEntrysFinancialYearBeginningDate)) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                        }
                        if (Math.Abs(MiscRoutines.StringToDate(transactionDate) - MiscRoutines.StringToDate(FStrCurrentJournalEntrysJournalEntryDate)) > 364 && !(MiscRoutines.StringToDate(transactionDate) < FCurrentJournalEntrysFinancialYearBeginningDate) && !(MiscRoutines.StringToDate(transactionDate) > FCurrentJournalEntrysFinancialYearEndDate)) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text, SysUtils.Format("%.0f", new object[] { Math.Abs(MiscRoutines.StringToDate(transactionDate) - MiscRoutines.StringToDate(FStrCurrentJournalEntrysJournalEntryDate)) }) });
                        }
                    }
                }
                // The text uses the limit 160 and the signature the limit 80, as in VER.
                if (TextLength(FTokenList.get_Strings(4)) > 160) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(4))), SysUtils.IntToStr(160), FTokenList.get_Strings(4), transactionText });
                }
                if (!SameString(FTokenList.get_Strings(5), SysUtils.EmptyStr)) {
                    if (!IsValidQuantity(FTokenList.get_Strings(5))) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                    else if (NumberOfDecimals(FTokenList.get_Strings(5)) > 4) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                    }
                }
                // The sign check uses the raw quantity token, not the possibly emptied quantity.
                if (amountIsValid && IsValidQuantity(FTokenList.get_Strings(5)) && !AmountAndQuantityHaveSameSign(this, FTokenList.get_Strings(2), FTokenList.get_Strings(5)) && SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(FTokenList.get_Strings(5))) != (Borland.Delphi.Currency)0) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                }
                if (TextLength(FTokenList.get_Strings(6)) > 80) {
                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { SysUtils.IntToStr(TextLength(FTokenList.get_Strings(6))), SysUtils.IntToStr(80), FTokenList.get_Strings(6), signature });
                }
                // FObjectList holds pairs: a type id at each even index and its object id at the
                // following odd index. For each pair, later pairs with the same type are removed.
                // An identical pair gets a duplicate message; a different object gets the
                // smcSameObjectTypeUsedMoreThanOnce message, at most once per reader. So the first
                // object of each type wins.
                if (!FOptionDoNotReadAccountingObjectInformation && FObjectList.Count != 0) {
                    // The bound Count / 2 - 1 is evaluated again on every pass, so pairs deleted
                    // by the inner loop are never visited. For pairs (1,A), (2,B), (1,C), the pass
                    // at index 0 removes (1,C), leaving (1,A), (2,B), and the loop ends after
                    // index 1.
                    for (index = 0; index <= FObjectList.Count / 2 - 1; index++) {
                        string objectId = FObjectList.get_Strings(index * 2 + 1);
                        string objectTypeId = FObjectList.get_Strings(index * 2);
                        int otherIndex = index + 1;
                        // otherIndex advances only when no pair was removed, because a deletion
                        // shifts the next pair into the same position. The odd entry is deleted
                        // before the even one, so both indexes still point at the same pair.
                        while (otherIndex <= FObjectList.Count / 2 - 1) {
                            if (SameString(FObjectList.get_Strings(otherIndex * 2), objectTypeId)) {
                                if (SameString(FObjectList.get_Strings(otherIndex * 2 + 1), objectId)) {
                                    FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                                    FObjectList.Delete(otherIndex * 2 + 1);
                                    FObjectList.Delete(otherIndex * 2);
                                }
                                else {
                                    // FAtLeastOneOccurrenceOfSameObjectTypeError limits this
                                    // message to the first occurrence. Later conflicts are removed
                                    // silently.
                                    if (!FAtLeastOneOccurrenceOfSameObjectTypeError) {
                                        FSieReaderMessages.AddMessage(TSieMessageCode.smcSameObjectTypeUsedMoreThanOnce, new string[] { FStrCurrentLineNumber, QuoteIfEmpty(FCurrentJournalEntrysJournalId), QuoteIfEmpty(FCurrentJournalEntrysId), DateShowFormat(FStrCurrentJournalEntrysJournalEntryDate), objectId, FObjectList.get_Strings(otherIndex * 2 + 1), objectTypeId });
                                        FAtLeastOneOccurrenceOfSameObjectTypeError = true;
                                    }
                                    FObjectList.Delete(otherIndex * 2 + 1);
                                    FObjectList.Delete(otherIndex * 2);
                                }
                            }
                            else {
                                otherIndex = otherIndex + 1;
                            }
                        }
                        // The type is defined automatically only when allowed, passing "31". Each
                        // remaining pair is then looked up: a found object is attached to the
                        // stored ledger entry, and a missing one is reported and flagged.
                        if (!FSieModel.ObjectTypeExists(objectTypeId)) {
                            if (IsReservedObjectType(objectTypeId)) {
                                if (FOptionDefineNotDefinedReservedObjectTypesIfUsed) {
                                    AddAutomaticAddedReservedObjectType(objectTypeId, "31");
                                }
                            }
                            else if (FOptionDefineNotDefinedNonReservedObjectTypesIfUsed) {
                                AddAutomaticAddedNonReservedObjectType(objectTypeId, "31");
                            }
                        }
                        SieModelPart2Unit.TSieObject sieObject = FSieModel.SieObjectCollection.FindObjectByIdAndType(objectId, objectTypeId, out result);
                        if (sieObject != null) {
                            if (ledgerEntry != null) {
                                FSieModel.AddLedgerEntryObjectAssociation(ledgerEntry, sieObject);
                            }
                        }
                        else {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
                            FAttemptToUseUndefinedObjectOrObjectTypeHasBeenDone = true;
                        }
                    }
                }
            }
            else if (SameString(recordType, "KSUMMA") || SameString(recordType, "CRC")) {
                // In the first-checksum file part, as set by CheckAndSetFilePart, the record only
                // starts accumulation. Because checksum records are excluded from accumulation,
                // this record is not part of the checksum itself.
                if (FCurrentFilePart == TSieFilePart.sfpFirstCheckSumRecord) {
                    FCheckSumShallBeCalculated = true;
                }
                else {
                    // Anywhere else, the record ends the check in one of three ways: no checksum
                    // was started, the value is invalid, or FCRC.CRC is compared with the value.
                    EnsureTokenCount(this, 1);
                    if (!FCheckSumShallBeCalculated) {
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcCheckSumNotStarted, new string[] { FStrCurrentLineNumber });
                    }
                    else if (!CheckSumIsValid(FTokenList.get_Strings(1))) {
                        // CheckSumIsValid must accept the value before StrToInt64 is applied to
                        // it.
                        FSieReaderMessages.AddMessage(TSieMessageCode.smcInvalidCheckSum, new string[] { FStrCurrentLineNumber });
                    }
                    else {
                        // The unsigned CRC is compared with the Int64 from StrToInt64. The uint
                        // widens to long, so the full range 0 to 4294967295 compares without sign
                        // issues, and a value outside that range can never match.
                        uint calculatedCheckSum = FCRC.CRC;
                        if (calculatedCheckSum != SysUtils.StrToInt64(FTokenList.get_Strings(1))) {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcCheckSumMismatch, new string[] { FStrCurrentLineNumber });
                        }
                        else {
                            FSieReaderMessages.AddMessage(TSieMessageCode.smcCheckSumCorrect, new string[] { FStrCurrentLineNumber });
                        }
                    }
                }
            }
            else {
                // Any other keyword is reported here with the whole line. This includes VER and
                // TRANS-group records when journal entries are not read.
                FSieReaderMessages.AddMessage(TSieMessageCode.smcGeneral, new string[] { FTokenList.Text });
            }

            // Every keyword and token comparison in this method goes through this one DelphiSystem
            // helper. SameString and the digit range tests in the VER branch depend on its
            // ordering.
            int CompareStrings(string first, string second) {
                return DelphiSystem.__n5c13c701d68c16d38d30a747(first, second);
            }

            // Equality is defined as a zero result from CompareStrings, so it follows the same
            // comparison rule.
            bool SameString(string first, string second) {
                return CompareStrings(first, second) == 0;
            }

            // A null value counts as length 0, so the length checks never dereference a null
            // token.
            int TextLength(string text) {
                return text == null ? 0 : text.Length;
            }

            // This text is passed in messages about automatically added accounts. It is fetched
            // through the DelphiSystem helper using the SieStringsUnit type and the key shown.
            string AutomaticAddedAccountName() {
                return DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:NameToGiveToAutomaticAddedAccountsStr");
            }
        }
    }
}
