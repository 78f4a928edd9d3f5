/*
 * Inspects a file on disk to decide whether it looks like a SIE file and, when asked, whether it
 * holds NUL characters or voucher lines. SieFileInformation is the entry point: it requires a
 * non-empty file name and an existing file, and then runs CheckIfFileIsASieFile. Only when that
 * check sets FileIsASieFile does it run the optional checks chosen by the flag set. Each check
 * opens the file again by name, reads it through ReadSieLine, and writes its findings into the one
 * result object carried by TSieFileInformationRecord, which is passed by ref. A file that cannot
 * be opened leaves the flags unchanged instead of raising an error.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SieFileInformationUnit.Units;

namespace SieFileInformationUnit.Units {
    public sealed class SieFileInformationUnit {
        /// <summary>
        /// Bundles the file name with the result object so each check takes a single ref parameter
        /// and sets its flag on the same Result.
        /// </summary>
        internal struct TSieFileInformationRecord {
            public string AFileName;
            public TSieFileInformationResult Result;
        }

        /// <summary>
        /// Initializes the runtime, SysUtils and both SIE constant units in this order before the
        /// unit hook runs.
        /// </summary>
        static SieFileInformationUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieFileInformationUnit).TypeHandle);

            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderConstantsLocalizableUnit.Units.SieReaderConstantsLocalizableUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderConstantsNotLocalizableUnit.Units.SieReaderConstantsNotLocalizableUnit).TypeHandle);

            InitializeUnit();
        }

        /// <summary>
        /// Reads one line, one character at a time, into a 401-character buffer and trims the
        /// buffer to the number of characters read. Returns 0 for a normal line, 1 when reading
        /// stopped at the Ctrl-Z character (code 26), and 2 when more than 400 characters were
        /// stored.
        /// </summary>
        internal static int ReadSieLine([In] Borland.Delphi.Text ATextFile, ref string AReadString) {
            char ReadChar;
            int ReadLength;
            int ResultVar;
            ResultVar = 0;
            ReadLength = 0;
            AReadString = Borland.Vcl.Units.SysUtils.EmptyStr;
            /* Make room for the longest line that can be read. */
            if (AReadString == null) {
                AReadString = string.Empty;
            }
            // The buffer is padded to 401 characters so that the indexed writes at positions 0 to
            // 400 stay inside the string.
            if (401 > AReadString.Length) {
                AReadString = AReadString.PadRight(401);
            }
            else {
                AReadString = AReadString.Substring(0, 401);
            }
            ReadChar = ATextFile.ReadWideChar();
            Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
            /* Skip the line feed that ends the previous line. */
            if (ReadChar == '\n') {
                ReadChar = ATextFile.ReadWideChar();
                Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
            }
            // The terminator itself is never stored. The length check lets the loop store up to
            // 401 characters: a 400-character line followed by CR returns 0, while a 401st
            // non-terminator character pushes ReadLength to 401 and ends the loop.
            while (ReadChar != '\n' && ReadChar != '\r' && ReadChar != '\x001a' && ReadLength <= 400) {
                ReadLength = checked(ReadLength + 1);
                // ReadLength has already been incremented, so ReadLength - 1 is the zero-based
                // position of the new character.
                Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref AReadString, ReadLength - 1, ReadChar);
                ReadChar = ATextFile.ReadWideChar();
                Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
            }
            /* Cut the string to the number of read characters. */
            if (ReadLength > AReadString.Length) {
                AReadString = AReadString.PadRight(ReadLength);
            }
            else {
                AReadString = AReadString.Substring(0, ReadLength);
            }
            // Ctrl-Z is tested first. A line that is too long but is directly followed by Ctrl-Z
            // therefore returns 1, not 2.
            if (ReadChar == '\x001a') {
                /* The end of the file has been reached. */
                ResultVar = 1;
            }
            else if (ReadLength > 400) {
                /* The line is too long. */
                ResultVar = 2;
            }
            return ResultVar;
        }

        /// <summary>
        /// Reads at most 30 lines, trimmed and upper-cased, and notes which of five header labels
        /// appear as line prefixes. Any one of these labels is enough for FileIsASieFile, unless a
        /// #SCBNYCK line is met first.
        /// </summary>
        internal static void CheckIfFileIsASieFile([In] ref TSieFileInformationRecord AOfSieFileInformationRecordRef) {
            int MyErrorCode, LineCounter;
            bool CompanyFound = false;
            bool OrganizationNumberFound = false;
            bool FinancialYearFound = false;
            bool SieTypeFound = false;
            bool ProgramFound = false;
            bool ScbKeyFound = false;
            int NumberOfLinesWithoutLabel;
            Borland.Delphi.Text SieFileAsText = default;
            string ReadString = default, ReadStringAsUpperCase;
            string AFileName = AOfSieFileInformationRecordRef.AFileName;
            Borland.Delphi.Units.System.__na044272106ae1f054dd32890(ref SieFileAsText, AFileName);
            Borland.Delphi.Units.System.__n35bc455062a619f2579e4bdf(SieFileAsText);
            MyErrorCode = Borland.Delphi.Units.System.IOResult();
            // On an open failure the method returns with FileIsASieFile still false, so a file
            // that cannot be read is reported as not being a SIE file.
            if (MyErrorCode != 0) {
                /* The SIE file could not be opened. */
                Borland.Delphi.Units.System.__nd73bff9837e11f3bfecdee3e(SieFileAsText);
                Borland.Delphi.Units.System.IOResult();
                return;
            }
            try {
                LineCounter = 0;
                NumberOfLinesWithoutLabel = 0;
                /* Go through the file. */
                bool EndOfFile = SieFileAsText.Eof();
                Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
                while (!EndOfFile) {
                    LineCounter = checked(LineCounter + 1);
                    /* Read one line from the SIE file. */
                    MyErrorCode = ReadSieLine(SieFileAsText, ref ReadString);
                    // A ReadSieLine code of 1 or 2 stops the scan, but the labels already found
                    // still count toward the verdict below.
                    if (MyErrorCode != 0) {
                        /* Exit this loop, since an error have occured. */
                        break;
                    }
                    /* Remove leading and trailing white spaces. */
                    ReadString = Borland.Vcl.Units.SysUtils.Trim(ReadString);
                    // Upper-casing makes the label tests case-insensitive, so "#fnamn" matches
                    // "#FNAMN".
                    ReadStringAsUpperCase = Borland.Vcl.Units.SysUtils.UpperCase(ReadString, TLocaleOptions.loUserLocale);
                    /* Test one line at the time. */
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ReadStringAsUpperCase, 1, 6), "#FNAMN") == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ReadStringAsUpperCase, 1, 6), "#CNAME") == 0) {
                        CompanyFound = true;
                    }
                    else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ReadStringAsUpperCase, 1, 6), "#ORGNR") == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ReadStringAsUpperCase, 1, 6), "#ORGID") == 0) {
                        OrganizationNumberFound = true;
                    }
                    else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ReadStringAsUpperCase, 1, 8), "#PROGRAM") == 0) {
                        ProgramFound = true;
                    }
                    else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ReadStringAsUpperCase, 1, 4), "#RAR") == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ReadStringAsUpperCase, 1, 10), "#FINANCEYR") == 0) {
                        FinancialYearFound = true;
                    }
                    else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ReadStringAsUpperCase, 1, 7), "#SIETYP") == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ReadStringAsUpperCase, 1, 8), "#SIETYPE") == 0) {
                        SieTypeFound = true;
                    }
                    else {
                        // A #SCBNYCK line ends the scan at once and rules the file out, whatever
                        // labels were found before it.
                        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ReadStringAsUpperCase, 1, 8), "#SCBNYCK") == 0) {
                            ScbKeyFound = true;
                            break;
                        }
                        // Blank lines and lines starting with '#' are not counted. The
                        // empty-string test comes first so that ReadStringAsUpperCase[0] is never
                        // read on an empty line.
                        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ReadStringAsUpperCase, Borland.Vcl.Units.SysUtils.EmptyStr) != 0 && ReadStringAsUpperCase[0] != '#') {
                            NumberOfLinesWithoutLabel = checked(NumberOfLinesWithoutLabel + 1);
                        }
                    }
                    if (FinancialYearFound && CompanyFound && OrganizationNumberFound && SieTypeFound && ProgramFound || LineCounter >= 30 || NumberOfLinesWithoutLabel >= 8) {
                        /* Exit since enough check have been performed. */
                        break;
                    }
                    EndOfFile = SieFileAsText.Eof();
                    Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
                }
            }
            finally {
                Borland.Delphi.Units.System.__nd73bff9837e11f3bfecdee3e(SieFileAsText);
                Borland.Delphi.Units.System.IOResult();
            }
            // A single recognized label is enough, provided no #SCBNYCK line ended the scan.
            if (CompanyFound || OrganizationNumberFound || FinancialYearFound || SieTypeFound || ProgramFound) {
                if (!ScbKeyFound) {
                    /* If "#SCBNYCK" has been found, */
                    /* then we believe that the file is not a SIE file. */
                    AOfSieFileInformationRecordRef.Result.FileIsASieFile = true;
                }
            }
        }

        /// <summary>
        /// Returns true as soon as a NUL character is found. An empty string returns false without
        /// looping.
        /// </summary>
        internal static bool StringContainsAsciiCodeZero([In] string AString) {
            int AStringLength, Counter;
            bool ResultVar = false;
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(AString, Borland.Vcl.Units.SysUtils.EmptyStr) != 0) {
                AStringLength = AString?.Length ?? 0;
                // The counter runs from 1, in Delphi style, so the character index is Counter - 1.
                for (Counter = 1; Counter <= AStringLength; Counter++) {
                    if (AString[Counter - 1] == '\0') {
                        ResultVar = true;
                        break;
                    }
                }
            }
            return ResultVar;
        }

        /// <summary>
        /// Scans the whole file for the first line containing a NUL and keeps that line. It sets
        /// ContainsAsciiCodeZero only if a NUL remains in the line once the trailing NULs are
        /// removed.
        /// </summary>
        internal static void CheckForAsciiCodeZero([In] ref TSieFileInformationRecord AOfSieFileInformationRecordRef) {
            int MyErrorCode;
            Borland.Delphi.Text SieFileAsText = default;
            bool FoundAsciiCodeZero = false;
            string ReadString = default;
            string PossibleAsciiCodeZeroString = default;
            string AFileName = AOfSieFileInformationRecordRef.AFileName;
            Borland.Delphi.Units.System.__na044272106ae1f054dd32890(ref SieFileAsText, AFileName);
            Borland.Delphi.Units.System.__n35bc455062a619f2579e4bdf(SieFileAsText);
            MyErrorCode = Borland.Delphi.Units.System.IOResult();
            if (MyErrorCode != 0) {
                /* The SIE file could not be opened. */
                Borland.Delphi.Units.System.__nd73bff9837e11f3bfecdee3e(SieFileAsText);
                Borland.Delphi.Units.System.IOResult();
                return;
            }
            try {
                /* Go through the file. */
                bool EndOfFile = SieFileAsText.Eof();
                Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
                while (!EndOfFile) {
                    /* Read one line from the SIE file. */
                    MyErrorCode = ReadSieLine(SieFileAsText, ref ReadString);
                    // The found flag is tested only after the next ReadSieLine call, so the scan
                    // stops one line after the hit. That extra read also sets the MyErrorCode used
                    // below.
                    if (MyErrorCode != 0 || FoundAsciiCodeZero) {
                        /* Exit the loop, since an error have occured */
                        /* or since AsciiCodeZero has been found. */
                        break;
                    }
                    if (StringContainsAsciiCodeZero(ReadString)) {
                        FoundAsciiCodeZero = true;
                        PossibleAsciiCodeZeroString = ReadString;
                    }
                    EndOfFile = SieFileAsText.Eof();
                    Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
                }
            }
            finally {
                Borland.Delphi.Units.System.__nd73bff9837e11f3bfecdee3e(SieFileAsText);
                Borland.Delphi.Units.System.IOResult();
            }
            // When the last read returned 1 (Ctrl-Z), nothing is reported, even if a NUL line was
            // found.
            if (MyErrorCode != 1 && FoundAsciiCodeZero) {
                /* Remove trailing Ascii code zeros. */
                while (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PossibleAsciiCodeZeroString, Borland.Vcl.Units.SysUtils.EmptyStr) != 0 && PossibleAsciiCodeZeroString[PossibleAsciiCodeZeroString.Length - 1] == '\0') {
                    PossibleAsciiCodeZeroString = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(PossibleAsciiCodeZeroString, 1, checked(PossibleAsciiCodeZeroString.Length - 1));
                }
                if (StringContainsAsciiCodeZero(PossibleAsciiCodeZeroString)) {
                    AOfSieFileInformationRecordRef.Result.ContainsAsciiCodeZero = true;
                }
            }
        }

        /// <summary>
        /// Sets ContainsJournalEntries at the first line that starts with #VER or #VOUCHER in any
        /// letter case. Lines are not trimmed here, so an indented voucher label is not recognized,
        /// unlike in the header scan.
        /// </summary>
        internal static void CheckForJournalEntries([In] ref TSieFileInformationRecord AOfSieFileInformationRecordRef) {
            int MyErrorCode;
            string ReadString = default;
            Borland.Delphi.Text SieFileAsText = default;
            string AFileName = AOfSieFileInformationRecordRef.AFileName;
            Borland.Delphi.Units.System.__na044272106ae1f054dd32890(ref SieFileAsText, AFileName);
            Borland.Delphi.Units.System.__n35bc455062a619f2579e4bdf(SieFileAsText);
            MyErrorCode = Borland.Delphi.Units.System.IOResult();
            if (MyErrorCode != 0) {
                /* The SIE file could not be opened. */
                Borland.Delphi.Units.System.__nd73bff9837e11f3bfecdee3e(SieFileAsText);
                Borland.Delphi.Units.System.IOResult();
            }
            else {
                try {
                    /* Go through the file. */
                    bool EndOfFile = SieFileAsText.Eof();
                    Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
                    while (!EndOfFile) {
                        /* Read one line from the SIE file. */
                        MyErrorCode = ReadSieLine(SieFileAsText, ref ReadString);
                        if (MyErrorCode != 0) {
                            /* Exit the loop, since an error have occured. */
                            break;
                        }
                        ReadString = Borland.Vcl.Units.SysUtils.UpperCase(ReadString, TLocaleOptions.loUserLocale);
                        /* Test one line at the time. */
                        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ReadString, 1, 4), "#VER") == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ReadString, 1, 8), "#VOUCHER") == 0) {
                            AOfSieFileInformationRecordRef.Result.ContainsJournalEntries = true;
                            break;
                        }
                        EndOfFile = SieFileAsText.Eof();
                        Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
                    }
                }
                finally {
                    Borland.Delphi.Units.System.__nd73bff9837e11f3bfecdee3e(SieFileAsText);
                    Borland.Delphi.Units.System.IOResult();
                }
            }
        }

        /// <summary>
        /// With the default empty flag set, only FileExists and FileIsASieFile are filled in. The
        /// caller owns the returned object and must free it, as FileIsASieFile does.
        /// </summary>
        public static TSieFileInformationResult SieFileInformation([In] string AFileName, TSetOfWantedSieFileInformation ASetOfWantedSieFileInformation = 0) {
            TSieFileInformationRecord AOfSieFileInformationRecord;
            AOfSieFileInformationRecord.AFileName = AFileName;
            AOfSieFileInformationRecord.Result = new TSieFileInformationResult();
            // ExtractFileName returns an empty string for a path that ends in a separator. Such
            // paths are rejected before FileExists is checked, and both flags stay false.
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.ExtractFileName(AOfSieFileInformationRecord.AFileName), Borland.Vcl.Units.SysUtils.EmptyStr) != 0 && Borland.Vcl.Units.SysUtils.FileExists(AOfSieFileInformationRecord.AFileName)) {
                AOfSieFileInformationRecord.Result.FileExists = true;
                CheckIfFileIsASieFile(ref AOfSieFileInformationRecord);
                // The flag tests are independent bit tests, so both optional checks run when both
                // flags are set. Each check reopens the file.
                if (AOfSieFileInformationRecord.Result.FileIsASieFile) {
                    /* We need to test for certain things in the file, */
                    /* but only if we really have found a SIE file. */
                    if ((ASetOfWantedSieFileInformation & TSetOfWantedSieFileInformation.wsfiContainsAsciiCodeZero) != 0) {
                        CheckForAsciiCodeZero(ref AOfSieFileInformationRecord);
                    }
                    if ((ASetOfWantedSieFileInformation & TSetOfWantedSieFileInformation.wsfiContainsJournalEntries) != 0) {
                        CheckForJournalEntries(ref AOfSieFileInformationRecord);
                    }
                }
            }
            return AOfSieFileInformationRecord.Result;
        }

        /// <summary>
        /// Runs SieFileInformation with no optional checks, copies the verdict, and frees the
        /// result object in a finally block so that it is released even if reading the flag raises.
        /// </summary>
        public static bool FileIsASieFile([In] string AFileName) {
            TSieFileInformationResult InformationResult;
            bool ResultVar = false;
            InformationResult = SieFileInformation(AFileName, default(TSetOfWantedSieFileInformation));
            try {
                if (InformationResult.FileIsASieFile) {
                    ResultVar = true;
                }
            }
            finally {
                InformationResult.Free();
            }
            return ResultVar;
        }

        /// <summary>
        /// Empty hook, called once by the static constructor after the dependent units are
        /// initialized.
        /// </summary>
        public static void InitializeUnit() {
        }
    }
}
