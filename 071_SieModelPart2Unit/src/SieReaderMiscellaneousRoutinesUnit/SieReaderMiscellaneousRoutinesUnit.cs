/*
 * Validates and converts text fields read from SIE data: dates in the compact yyyymmdd layout,
 * year numbers, account numbers classed by leading digit, by per-chart lists and by the account
 * types stored in a SIE model, and integer ids tested against comma and tilde lists. IsValidDate,
 * IsValidYear, StringToDate and AdjustPossiblyNorwegianDateFormatBug each keep their last input
 * and result in static fields, and return the stored result when the same string comes again, so
 * every caller shares these fields. The date routines build on one another: IsValidDateInFormat
 * calls IsValidYear, and IsDateMaybeHundredYearsWrong calls StringToDate and IsValidDate. Small
 * helpers cover code-page conversion, number formatting and screen colour depth.
 */
using System;

using Borland.Delphi;

namespace SieReaderMiscellaneousRoutinesUnit
{
    namespace Units
    {
        /// <summary>
        /// All members are static, and the single-entry caches below are the only state the type
        /// keeps between calls.
        /// </summary>
        public sealed class SieReaderMiscellaneousRoutinesUnit
        {
            /// <summary>
            /// Last string passed to IsValidDate, with the answer given for it in the next field. A
            /// repeat call with an equal string returns the stored answer without parsing again.
            /// The comparison uses CompareStr, so case and surrounding spaces count.
            /// </summary>
            internal static string IsValidDateLastIn;
            internal static bool IsValidDateLastOut;

            /// <summary>
            /// Same single-entry cache for IsValidYear, keyed on the untrimmed year text.
            /// </summary>
            internal static string IsValidYearLastIn;
            internal static bool IsValidYearLastOut;

            /// <summary>
            /// Single-entry cache for StringToDate. The stored TDateTime is 0.0 when the last
            /// string could not be parsed.
            /// </summary>
            internal static string StringToDateLastIn;
            internal static Borland.Delphi.TDateTime StringToDateLastOut;

            /// <summary>
            /// Single-entry cache for AdjustPossiblyNorwegianDateFormatBug, holding the raw input
            /// and the string returned for it.
            /// </summary>
            internal static string AdjustPossiblyNorwegianDateFormatBugLastIn;
            internal static string AdjustPossiblyNorwegianDateFormatBugLastOut;
            /// <summary>
            /// Seeds each cache key before first use. It then forces the class constructors of the
            /// units this code depends on to run, so their static state is set up before any
            /// routine here runs.
            /// </summary>
            static SieReaderMiscellaneousRoutinesUnit()
            {
                SieReaderMiscellaneousRoutinesUnit.IsValidDateLastIn = "";
                SieReaderMiscellaneousRoutinesUnit.IsValidYearLastIn = "";
                SieReaderMiscellaneousRoutinesUnit.StringToDateLastIn = "";
                SieReaderMiscellaneousRoutinesUnit.AdjustPossiblyNorwegianDateFormatBugLastIn = "";
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelUnit.Units.SieModelUnit).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderConstantsLocalizableUnit.Units.SieReaderConstantsLocalizableUnit).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderConstantsNotLocalizableUnit.Units.SieReaderConstantsNotLocalizableUnit).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BasStandardConstantsNotLocalizableUnit.Units.BasStandardConstantsNotLocalizableUnit).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
                // Initialize runs only after every dependency listed above has been initialized.
                Units.SieReaderMiscellaneousRoutinesUnit.Initialize();
            }
            /// <summary>
            /// Returns true only when AAdjustedDate fits ASieDateFormat exactly and names a real
            /// date whose year IsValidYear accepts. Field positions come from Pos on the format,
            /// which is 1-based, and Copy takes the same positions from the date, so both strings
            /// must have the same length. Any parse failure, checked ushort overflow or impossible
            /// date raised by EncodeDate lands in the catch and leaves the result false.
            /// </summary>
            internal static bool IsValidDateInFormat([System.Runtime.InteropServices.InAttribute] string AAdjustedDate, [System.Runtime.InteropServices.InAttribute] string ASieDateFormat)
            {
                bool result = false;
                // Null counts as length 0. A length mismatch means the fields cannot line up, so
                // the result stays false without any parsing.
                int adjustedDateLength = (AAdjustedDate != null) ? AAdjustedDate.Length : 0;
                int sieDateFormatLength = (ASieDateFormat != null) ? ASieDateFormat.Length : 0;
                if (adjustedDateLength == sieDateFormatLength)
                {
                    try
                    {
                        ushort wNumber;
                        // A four-digit year field is read as it stands. Otherwise a two-digit "yy"
                        // field is read and widened by AddCenturyIfMissing. With "yyyymmdd" the
                        // year comes from positions 1–4, the month from 5–6 and the day from 7–8,
                        // so "20240229" gives 2024, 2 and 29.
                        if (Borland.Delphi.Units.System.Pos("yyyy", ASieDateFormat) > 0)
                        {
                            wNumber = checked((ushort)Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(AAdjustedDate, Borland.Delphi.Units.System.Pos("yyyy", ASieDateFormat), 4)));
                        }
                        else
                        {
                            wNumber = checked((ushort)Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(AAdjustedDate, Borland.Delphi.Units.System.Pos("yy", ASieDateFormat), 2)));
                            wNumber = checked((ushort)SieReaderMiscellaneousRoutinesUnit.AddCenturyIfMissing(wNumber));
                        }
                        // StrToInt raises on non-digit text, and the checked cast raises on a
                        // negative value such as "-1". Both end in the catch.
                        ushort wMonth = checked((ushort)Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(AAdjustedDate, Borland.Delphi.Units.System.Pos("mm", ASieDateFormat), 2)));
                        ushort wDay = checked((ushort)Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(AAdjustedDate, Borland.Delphi.Units.System.Pos("dd", ASieDateFormat), 2)));
                        // Every format character other than d, m or y is a literal separator. It
                        // must appear unchanged at the same position in the date, and one mismatch
                        // returns false at once.
                        for (int i = 1; i <= ((ASieDateFormat != null) ? ASieDateFormat.Length : 0); i++)
                        {
                            char c = ASieDateFormat[i - 1];
                            if (c != 'd' && c != 'm' && c != 'y' && AAdjustedDate[i - 1] != c)
                            {
                                return result;
                            }
                        }
                        // EncodeDate is called only to validate and its value is discarded. It
                        // raises for an impossible date such as "20240230".
                        Borland.Vcl.Units.SysUtils.EncodeDate(wNumber, wMonth, wDay);
                        // The year must also pass IsValidYear, so a well-formed date outside 1930
                        // to 2030, such as "19291231", is still rejected.
                        if (Units.SieReaderMiscellaneousRoutinesUnit.IsValidYear(Borland.Vcl.Units.SysUtils.IntToStr(wNumber)))
                        {
                            result = true;
                        }
                    }
                    catch (global::System.Exception)
                    {
                    }
                }
                return result;
            }

            /// <summary>
            /// Checks a date string in the yyyymmdd layout, ignoring surrounding spaces. The cache
            /// key is the raw string, so " 20240229" and "20240229" are cached as different inputs.
            /// </summary>
            public static bool IsValidDate([System.Runtime.InteropServices.InAttribute] string ADate)
            {
                string AdjustedDate;
                bool result;
                if (Borland.Vcl.Units.SysUtils.CompareStr(ADate, Units.SieReaderMiscellaneousRoutinesUnit.IsValidDateLastIn) == 0)
                {
                    result = Units.SieReaderMiscellaneousRoutinesUnit.IsValidDateLastOut;
                }
                else
                {
                    Units.SieReaderMiscellaneousRoutinesUnit.IsValidDateLastIn = ADate;
                    AdjustedDate = Borland.Vcl.Units.SysUtils.Trim(ADate);
                    // A '$' anywhere rejects the string before parsing, since Delphi's StrToInt
                    // reads a leading '$' as hexadecimal.
                    if (Borland.Delphi.Units.System.Pos("$", AdjustedDate) == 0)
                    {
                        result = Units.SieReaderMiscellaneousRoutinesUnit.IsValidDateInFormat(AdjustedDate, "yyyymmdd");
                        if (!result)
                        {
                            if (Borland.Vcl.Units.SysUtils.CompareStr("", Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                            {
                                result = Units.SieReaderMiscellaneousRoutinesUnit.IsValidDateInFormat(AdjustedDate, "");
                            }
                        }
                    }
                    else
                    {
                        result = false;
                    }
                    // Stored on every uncached path, the '$' rejection included, so the next
                    // identical call is answered from the cache.
                    Units.SieReaderMiscellaneousRoutinesUnit.IsValidDateLastOut = result;
                }
                return result;
            }

            /// <summary>
            /// Accepts a year string only when it parses as an integer from 1930 to 2030 inclusive.
            /// Blank text, and text whose trimmed first character is '$', are rejected before
            /// parsing. StrToInt failures and values outside the ushort range raise and leave
            /// false. For example, "2030" gives true, while "2031" and "1e3" give false.
            /// </summary>
            public static bool IsValidYear([System.Runtime.InteropServices.InAttribute] string AYear)
            {
                bool result;
                if (Borland.Vcl.Units.SysUtils.CompareStr(AYear, Units.SieReaderMiscellaneousRoutinesUnit.IsValidYearLastIn) == 0)
                {
                    result = Units.SieReaderMiscellaneousRoutinesUnit.IsValidYearLastOut;
                }
                else
                {
                    Units.SieReaderMiscellaneousRoutinesUnit.IsValidYearLastIn = AYear;
                    result = false;
                    if (Borland.Vcl.Units.SysUtils.CompareStr(Borland.Vcl.Units.SysUtils.Trim(AYear), Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                    {
                        // Only the first trimmed character is tested for '$', the position where
                        // StrToInt accepts a hexadecimal prefix.
                        if (Borland.Vcl.Units.SysUtils.CompareStr(Borland.Delphi.Units.System.Copy(Borland.Vcl.Units.SysUtils.Trim(AYear), 1, 1), "$") != 0)
                        {
                            try
                            {
                                // Parses AYear itself, not the trimmed text, so whether
                                // surrounding spaces are accepted is left to StrToInt.
                                ushort wYear = checked((ushort)Borland.Vcl.Units.SysUtils.StrToInt(AYear));
                                if (wYear >= 1930 && wYear <= 2030)
                                {
                                    result = true;
                                }
                            }
                            catch (global::System.Exception)
                            {
                            }
                        }
                    }
                    Units.SieReaderMiscellaneousRoutinesUnit.IsValidYearLastOut = result;
                }
                return result;
            }

            /// <summary>
            /// Calendar year of ADate as DateUtils.YearOf reports it.
            /// </summary>
            public static int Year([Borland.Delphi.TDate] Borland.Delphi.TDateTime ADate)
            {
                return Borland.Vcl.Units.DateUtils.YearOf(ADate);
            }

            /// <summary>
            /// Widens a two-digit year to four digits using the SysUtils century window. Values
            /// from the window up to 99 go to the 1900s, and values below it go to the 2000s. With
            /// a window of 50, 75 becomes 1975 and 30 becomes 2030. Anything outside 0 to 99, such
            /// as 2024 or -5, is returned unchanged.
            /// </summary>
            public static int AddCenturyIfMissing(int AYear)
            {
                int result;
                if (AYear > 99 || AYear < 0)
                {
                    result = AYear;
                }
                else
                {
                    if (AYear >= Borland.Vcl.Units.SysUtils.TwoDigitYearCenturyWindow)
                    {
                        result = checked(AYear + 1900);
                    }
                    else
                    {
                        result = checked(AYear + 2000);
                    }
                }
                return result;
            }

            [return: Borland.Delphi.TDate]
            internal static Borland.Delphi.TDateTime StringToDateInFormat([System.Runtime.InteropServices.InAttribute] string AAdjustedDate, [System.Runtime.InteropServices.InAttribute] string ASieDateFormat)
            {
                Borland.Delphi.TDateTime result = (Borland.Delphi.TDateTime)0.0;
                int adjustedDateLength = (AAdjustedDate != null) ? AAdjustedDate.Length : 0;
                int sieDateFormatLength = (ASieDateFormat != null) ? ASieDateFormat.Length : 0;
                if (adjustedDateLength == sieDateFormatLength)
                {
                    try
                    {
                        ushort wNumber;
                        if (Borland.Delphi.Units.System.Pos("yyyy", ASieDateFormat) > 0)
                        {
                            wNumber = checked((ushort)Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(AAdjustedDate, Borland.Delphi.Units.System.Pos("yyyy", ASieDateFormat), 4)));
                        }
                        else
                        {
                            wNumber = checked((ushort)Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(AAdjustedDate, Borland.Delphi.Units.System.Pos("yy", ASieDateFormat), 2)));
                            wNumber = checked((ushort)SieReaderMiscellaneousRoutinesUnit.AddCenturyIfMissing(wNumber));
                        }
                        ushort wMonth = checked((ushort)Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(AAdjustedDate, Borland.Delphi.Units.System.Pos("mm", ASieDateFormat), 2)));
                        ushort wDay = checked((ushort)Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(AAdjustedDate, Borland.Delphi.Units.System.Pos("dd", ASieDateFormat), 2)));
                        result = Borland.Vcl.Units.SysUtils.EncodeDate(wNumber, wMonth, wDay);
                    }
                    catch (global::System.Exception)
                    {
                    }
                }
                return result;
            }

            [return: Borland.Delphi.TDate]
            public static Borland.Delphi.TDateTime StringToDate([System.Runtime.InteropServices.InAttribute] string ADate)
            {
                string AdjustedDate;
                Borland.Delphi.TDateTime result;
                if (Borland.Vcl.Units.SysUtils.CompareStr(ADate, Units.SieReaderMiscellaneousRoutinesUnit.StringToDateLastIn) == 0)
                {
                    result = Units.SieReaderMiscellaneousRoutinesUnit.StringToDateLastOut;
                }
                else
                {
                    Units.SieReaderMiscellaneousRoutinesUnit.StringToDateLastIn = ADate;
                    AdjustedDate = Borland.Vcl.Units.SysUtils.Trim(ADate);
                    // As in IsValidDate, any '$' yields 0.0 without parsing, so
                    // hexadecimal-looking fields never become dates.
                    if (Borland.Delphi.Units.System.Pos("$", AdjustedDate) == 0)
                    {
                        result = Units.SieReaderMiscellaneousRoutinesUnit.StringToDateInFormat(AdjustedDate, "yyyymmdd");
                        if (result == (Borland.Delphi.TDateTime)0.0)
                        {
                            if (Borland.Vcl.Units.SysUtils.CompareStr("", Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                            {
                                result = Units.SieReaderMiscellaneousRoutinesUnit.StringToDateInFormat(AdjustedDate, "");
                            }
                        }
                    }
                    else
                    {
                        result = (Borland.Delphi.TDateTime)0.0;
                    }
                    Units.SieReaderMiscellaneousRoutinesUnit.StringToDateLastOut = result;
                }
                return result;
            }

            /// <summary>
            /// Wraps every '/' and ':' in single quotes, so Delphi date formatting prints them
            /// literally instead of substituting the locale's date and time separators. For
            /// example, "yyyy/mm/dd hh:nn" becomes "yyyy'/'mm'/'dd hh':'nn".
            /// </summary>
            public static string AdjustDateFormat([System.Runtime.InteropServices.InAttribute] string ADateFormat)
            {
                string result = Borland.Vcl.Units.SysUtils.StringReplace(ADateFormat, "/", "'/'", Borland.Vcl.TReplaceFlags.rfReplaceAll);
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, ":", "':'", Borland.Vcl.TReplaceFlags.rfReplaceAll);
                return result;
            }
            /// <summary>
            /// Pre-check used by IsDateMaybeHundredYearsWrong. The date must be exactly eight
            /// characters, and any literal character of the yyyymmdd layout must match in place, as
            /// in the loop of IsValidDateInFormat. Digits are not examined here; StringToDate
            /// parses them later.
            /// </summary>
            internal static bool HasSieDateLayout([System.Runtime.InteropServices.InAttribute] string ADate)
            {
                bool result;
                if (((ADate != null) ? ADate.Length : 0) != 8)
                {
                    result = false;
                }
                else
                {
                    result = true;
                    for (int i = 1; i <= 8; i++)
                    {
                        char c = "yyyymmdd"[i - 1];
                        if (c != 'd' && c != 'm' && c != 'y' && ADate[i - 1] != c)
                        {
                            result = false;
                            break;
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Detects a date that is plausibly off by exactly one century and offers corrected
            /// text. The parsed year must lie from 1830 to 2130. The date is shifted forward 100
            /// years first and back 100 years second, and the first shift whose year falls from
            /// nine years before to three years after the current year is used. The out string gets
            /// the original text with that year put in. It is kept only if IsValidDate accepts it;
            /// otherwise it is reset to empty and the result is false.
            /// </summary>
            public static bool IsDateMaybeHundredYearsWrong([System.Runtime.InteropServices.InAttribute] string ADate, out string DateAdjustedHundredYears)
            {
                bool result = false;
                DateAdjustedHundredYears = Borland.Vcl.Units.SysUtils.EmptyStr;
                if (Borland.Delphi.Units.System.Pos("$", ADate) == 0 && Units.SieReaderMiscellaneousRoutinesUnit.HasSieDateLayout(ADate))
                {
                    // StringToDate trims, rejects '$' and applies no year range, so any real date
                    // in the layout reaches the range test below. The call also replaces
                    // StringToDate's cache entry.
                    Borland.Delphi.TDateTime ADateTime = Units.SieReaderMiscellaneousRoutinesUnit.StringToDate(ADate);
                    // Only parsed years from 1830 through 2130 go on. Any other year leaves the
                    // result false and the out string empty.
                    if (Borland.Vcl.Units.DateUtils.YearOf(ADateTime) >= 1830 && Borland.Vcl.Units.DateUtils.YearOf(ADateTime) <= 2130)
                    {
                        // 1200 months is exactly 100 years. IncMonth keeps the month and day, but
                        // clamps a day that does not exist in the target month, such as 29
                        // February in a non-leap year.
                        Borland.Delphi.TDateTime ADateTimeAdjusted = Borland.Vcl.Units.SysUtils.IncMonth(ADateTime, 1200);
                        bool isAdjustedYearNearToday;
                        // With a current year Y, a shifted year from Y-9 through Y+3 counts as
                        // near today. A date in year Y-101 shifted forward lands in Y-1, inside
                        // the window, so it is proposed.
                        if (Borland.Vcl.Units.DateUtils.YearOf(ADateTimeAdjusted) >= checked(Borland.Vcl.Units.DateUtils.YearOf(Borland.Vcl.Units.SysUtils.Date()) - 9))
                        {
                            isAdjustedYearNearToday = Borland.Vcl.Units.DateUtils.YearOf(ADateTimeAdjusted) <= checked(Borland.Vcl.Units.DateUtils.YearOf(Borland.Vcl.Units.SysUtils.Date()) + 3);
                        }
                        else
                        {
                            isAdjustedYearNearToday = false;
                        }
                        // The backward shift is tried only when the forward one missed, so a
                        // forward match takes precedence.
                        if (!isAdjustedYearNearToday)
                        {
                            ADateTimeAdjusted = Borland.Vcl.Units.SysUtils.IncMonth(ADateTime, -1200);
                            if (Borland.Vcl.Units.DateUtils.YearOf(ADateTimeAdjusted) >= checked(Borland.Vcl.Units.DateUtils.YearOf(Borland.Vcl.Units.SysUtils.Date()) - 9))
                            {
                                isAdjustedYearNearToday = Borland.Vcl.Units.DateUtils.YearOf(ADateTimeAdjusted) <= checked(Borland.Vcl.Units.DateUtils.YearOf(Borland.Vcl.Units.SysUtils.Date()) + 3);
                            }
                        }
                        if (isAdjustedYearNearToday)
                        {
                            // The year's position in the layout, 1 for yyyymmdd, splits the text
                            // into the part before the year, the four-digit shifted year, and the
                            // rest after the year's four characters. For an eight-character date
                            // this gives an empty prefix, the new year, and the month and day
                            // digits from characters 5 to 8 of the input.
                            int yearPosition = Borland.Delphi.Units.System.Pos("yyyy", "yyyymmdd");
                            if (yearPosition > 0)
                            {
                                DateAdjustedHundredYears = string.Concat(
                                    Borland.Delphi.Units.System.Copy(ADate, 1, checked(yearPosition - 1)),
                                    Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.DateUtils.YearOf(ADateTimeAdjusted)),
                                    Borland.Delphi.Units.System.Copy(ADate, checked(yearPosition + 4), checked(((ADate != null) ? ADate.Length : 0) - yearPosition - 3)));
                                // IsValidDate also enforces the 1930 to 2030 range, so a proposal
                                // outside it is discarded and the out string goes back to empty.
                                // This call replaces IsValidDate's cache entry.
                                if (Units.SieReaderMiscellaneousRoutinesUnit.IsValidDate(DateAdjustedHundredYears))
                                {
                                    result = true;
                                }
                                else
                                {
                                    DateAdjustedHundredYears = Borland.Vcl.Units.SysUtils.EmptyStr;
                                }
                            }
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Reports whether the screen uses at least 16 bits per pixel. GetDC with a null window
            /// handle returns the device context of the whole screen, GetDeviceCaps reads BITSPIXEL
            /// from it, and the context is released before the result is returned.
            /// </summary>
            public static bool IsAtLeastHighColorUsed()
            {
                global::System.IntPtr DesktopCanvas = Borland.Vcl.Units.Windows.GetDC(global::System.IntPtr.Zero);
                bool result = Borland.Vcl.Units.Windows.GetDeviceCaps(DesktopCanvas, Borland.Vcl.Units.Windows.BITSPIXEL) >= 16;
                Borland.Vcl.Units.Windows.ReleaseDC(global::System.IntPtr.Zero, DesktopCanvas);
                return result;
            }
            /// <summary>
            /// Looks up the trimmed account number in the model's account collection and classifies
            /// it. Not found, or of unknown type, gives atdcrAccountTypeIsNotDefined. A stored type
            /// equal to AAccountType gives atdcrAccountTypeIsDefinedAndIsOfCorrectType, and any
            /// other stored type gives atdcrAccountTypeIsDefinedAndIsOfWrongType. A null model
            /// yields NotDefined and calls Assert with a message naming this routine.
            /// </summary>
            internal static TAccountTypeDefinitionCheckResult AccountTypeDefinitionCheck([System.Runtime.InteropServices.InAttribute] string AAccountNumber, SieModelPart2Unit.TAccountType AAccountType, SieModelUnit.TSieModel ASieModel)
            {
                SieModelPart2Unit.TAccount AAccount = default(SieModelPart2Unit.TAccount);
                TAccountTypeDefinitionCheckResult result;
                if (ASieModel == null)
                {
                    result = Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined;
                    Borland.Delphi.Units.System.Assert("Error in AccountTypeDefinitionCheck in SieReaderMiscellaneousRoutinesUnit. The SIE model isn't assigned.", "B:\\OP\\Finance\\SIE\\SieReader\\SieReaderMiscellaneousRoutinesUnit.pas", 441);
                }
                else
                {
                    // The number is trimmed again before the lookup, so surrounding spaces do not
                    // change which account is found.
                    AAccount = ASieModel.AccountCollection.FindAccountById(Borland.Vcl.Units.SysUtils.Trim(AAccountNumber));
                    if (AAccount == null || AAccount.AccountType == SieModelPart2Unit.TAccountType.atUnknown)
                    {
                        result = Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined;
                    }
                    else
                    {
                        if (AAccount.AccountType == AAccountType)
                        {
                            result = Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsDefinedAndIsOfCorrectType;
                        }
                        else
                        {
                            result = Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsDefinedAndIsOfWrongType;
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Variant for account numbers that should carry no type in the model. Any defined type
            /// other than atUnknown yields atdcrAccountTypeIsDefinedAndIsOfWrongType, which makes
            /// the internal-accounting and class-zero validators return false. The number is looked
            /// up as given, without trimming; both callers in this class trim it first.
            /// </summary>
            internal static TAccountTypeDefinitionCheckResult AccountTypeDefinitionCheckForIntAccAccNoAndAccClassZeroAccNo([System.Runtime.InteropServices.InAttribute] string AAccountNumber, SieModelUnit.TSieModel ASieModel)
            {
                SieModelPart2Unit.TAccount AAccount = default(SieModelPart2Unit.TAccount);
                TAccountTypeDefinitionCheckResult result;
                if (ASieModel == null)
                {
                    result = Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined;
                    Borland.Delphi.Units.System.Assert("Error in AccountTypeDefinitionCheckForIntAccAccNoAndAccClassZeroAccNo in SieReaderMiscellaneousRoutinesUnit. The SIE model isn't assigned.", "B:\\OP\\Finance\\SIE\\SieReader\\SieReaderMiscellaneousRoutinesUnit.pas", 470);
                }
                else
                {
                    AAccount = ASieModel.AccountCollection.FindAccountById(AAccountNumber);
                    if (AAccount == null || AAccount.AccountType == SieModelPart2Unit.TAccountType.atUnknown)
                    {
                        result = Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined;
                    }
                    else
                    {
                        result = Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsDefinedAndIsOfWrongType;
                    }
                }
                return result;
            }

            /// <summary>
            /// Counts consecutive '0' characters at the start of ANumber and stops at the first
            /// other character. For example, "00120" gives 2, "000" gives 3, "120" gives 0, and
            /// null or empty gives 0. Spaces are not skipped, so " 01" gives 0.
            /// </summary>
            public static int LeadingZerosCount([System.Runtime.InteropServices.InAttribute] string ANumber)
            {
                int nofChars = 0;
                for (int i = 1; i <= ((ANumber != null) ? ANumber.Length : 0); i++)
                {
                    if (ANumber[i - 1] == '0')
                    {
                        nofChars = checked(nofChars + 1);
                    }
                    else
                    {
                        break;
                    }
                }
                return nofChars;
            }

            /// <summary>
            /// Decides whether an account number belongs to the asset class. It accepts when the
            /// model defines the account as atAsset. When the account's type is not defined, or
            /// definitions are not checked, it accepts a number that begins with '1' or appears in
            /// the allowed list chosen below. An account the model defines with another type is
            /// always rejected, and blank input returns false.
            /// </summary>
            public static bool IsValidAssetAccountNumber([System.Runtime.InteropServices.InAttribute] string AAccountNumber, bool ACheckDefinitionsAlso = false, bool AUseKnowledgeOfCurrentChartOfAccountsType = false, SieModelUnit.TSieModel ASieModel = null)
            {
                string allowedAccountsList = null;
                TAccountTypeDefinitionCheckResult AAccountTypeDefinitionCheckResult;
                bool ACheckOrNotBasedOnChartOfAccountsType;
                bool result = false;
                string TrimmedAccountNumber = Borland.Vcl.Units.SysUtils.Trim(AAccountNumber);
                if (Borland.Vcl.Units.SysUtils.CompareStr(TrimmedAccountNumber, Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                {
                    // Without ACheckDefinitionsAlso the model is not consulted for the account's
                    // type, and the number is judged only by its digits and the list.
                    if (ACheckDefinitionsAlso)
                    {
                        AAccountTypeDefinitionCheckResult = Units.SieReaderMiscellaneousRoutinesUnit.AccountTypeDefinitionCheck(TrimmedAccountNumber, SieModelPart2Unit.TAccountType.atAsset, ASieModel);
                    }
                    else
                    {
                        AAccountTypeDefinitionCheckResult = Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined;
                    }
                    // The chart-of-accounts type selects the allowed list: values 4 and 5 list
                    // 2640 to 2649. Any value outside 2 to 5, a missing model, or not using chart
                    // knowledge falls back to the default list below.
                    if (AUseKnowledgeOfCurrentChartOfAccountsType && ASieModel != null)
                    {
                        ACheckOrNotBasedOnChartOfAccountsType = false;
                        if ((byte)ASieModel.ChartOfAccountsType >= 2 && (byte)ASieModel.ChartOfAccountsType <= 3)
                        {
                            allowedAccountsList = "";
                        }
                        else if ((byte)ASieModel.ChartOfAccountsType >= 4 && (byte)ASieModel.ChartOfAccountsType <= 5)
                        {
                            allowedAccountsList = "2640,2641,2642,2643,2644,2645,2646,2647,2648,2649";
                        }
                        else
                        {
                            ACheckOrNotBasedOnChartOfAccountsType = true;
                        }
                    }
                    else
                    {
                        ACheckOrNotBasedOnChartOfAccountsType = true;
                        // Asking for chart knowledge without a model calls Assert, and the default
                        // list is then used.
                        if (AUseKnowledgeOfCurrentChartOfAccountsType)
                        {
                            Borland.Delphi.Units.System.Assert("Error in IsValidAssetAccountNumber in SieReaderMiscellaneousRoutinesUnit. The SIE model isn't assigned.", "B:\\OP\\Finance\\SIE\\SieReader\\SieReaderMiscellaneousRoutinesUnit.pas", 573);
                        }
                    }
                    if (ACheckOrNotBasedOnChartOfAccountsType)
                    {
                        allowedAccountsList = ",2640,2641,2642,2643,2644,2645,2646,2647,2648,2649";
                    }
                    // Membership wraps both the number and the list in commas, so only whole
                    // entries match. With the default list, ",2641," is found in
                    // ",,2640,2641,...,2649,", but "264" searches for ",264," and is not found.
                    // TrimmedAccountNumber is non-empty here, so reading its first character stays
                    // in range.
                    if (AAccountTypeDefinitionCheckResult == Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsDefinedAndIsOfCorrectType || ((TrimmedAccountNumber[0] == '1' || Borland.Delphi.Units.System.Pos("," + TrimmedAccountNumber + ",", "," + allowedAccountsList + ",") > 0) && AAccountTypeDefinitionCheckResult == Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined))
                    {
                        result = true;
                    }
                }
                return result;
            }

            /// <summary>
            /// Liability counterpart of IsValidAssetAccountNumber. It uses type atLiability and the
            /// leading digit '2', with the same chart-type selection, assertion and comma-wrapped
            /// membership test.
            /// </summary>
            public static bool IsValidLiabilityAccountNumber([System.Runtime.InteropServices.InAttribute] string AAccountNumber, bool ACheckDefinitionsAlso = false, bool AUseKnowledgeOfCurrentChartOfAccountsType = false, SieModelUnit.TSieModel ASieModel = null)
            {
                string allowedAccountsList = null;
                TAccountTypeDefinitionCheckResult AAccountTypeDefinitionCheckResult;
                bool ACheckOrNotBasedOnChartOfAccountsType;
                bool result = false;
                string TrimmedAccountNumber = Borland.Vcl.Units.SysUtils.Trim(AAccountNumber);
                if (Borland.Vcl.Units.SysUtils.CompareStr(TrimmedAccountNumber, Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                {
                    if (ACheckDefinitionsAlso)
                    {
                        AAccountTypeDefinitionCheckResult = Units.SieReaderMiscellaneousRoutinesUnit.AccountTypeDefinitionCheck(TrimmedAccountNumber, SieModelPart2Unit.TAccountType.atLiability, ASieModel);
                    }
                    else
                    {
                        AAccountTypeDefinitionCheckResult = Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined;
                    }
                    if (AUseKnowledgeOfCurrentChartOfAccountsType && ASieModel != null)
                    {
                        ACheckOrNotBasedOnChartOfAccountsType = false;
                        if ((byte)ASieModel.ChartOfAccountsType >= 2 && (byte)ASieModel.ChartOfAccountsType <= 3)
                        {
                            allowedAccountsList = "";
                        }
                        else if ((byte)ASieModel.ChartOfAccountsType >= 4 && (byte)ASieModel.ChartOfAccountsType <= 5)
                        {
                            allowedAccountsList = "";
                        }
                        else
                        {
                            ACheckOrNotBasedOnChartOfAccountsType = true;
                        }
                    }
                    else
                    {
                        ACheckOrNotBasedOnChartOfAccountsType = true;
                        if (AUseKnowledgeOfCurrentChartOfAccountsType)
                        {
                            Borland.Delphi.Units.System.Assert("Error in IsValidLiabilityAccountNumber in SieReaderMiscellaneousRoutinesUnit. The SIE model isn't assigned.", "B:\\OP\\Finance\\SIE\\SieReader\\SieReaderMiscellaneousRoutinesUnit.pas", 672);
                        }
                    }
                    if (ACheckOrNotBasedOnChartOfAccountsType)
                    {
                        allowedAccountsList = ",";
                    }
                    if (AAccountTypeDefinitionCheckResult == Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsDefinedAndIsOfCorrectType || ((TrimmedAccountNumber[0] == '2' || Borland.Delphi.Units.System.Pos("," + TrimmedAccountNumber + ",", "," + allowedAccountsList + ",") > 0) && AAccountTypeDefinitionCheckResult == Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined))
                    {
                        result = true;
                    }
                }
                return result;
            }

            /// <summary>
            /// Revenue counterpart, using type atIncome and the leading digits '3' or '8'. For
            /// chart types 2 and 3, and in the fallback case, 7811, 7821, 7831, 7841, 7851, 7861,
            /// 7871, 7894 and 7870 are also accepted, though they begin with '7'.
            /// </summary>
            public static bool IsValidRevenueAccountNumber([System.Runtime.InteropServices.InAttribute] string AAccountNumber, bool ACheckDefinitionsAlso = false, bool AUseKnowledgeOfCurrentChartOfAccountsType = false, SieModelUnit.TSieModel ASieModel = null)
            {
                string allowedAccountsList = null;
                TAccountTypeDefinitionCheckResult AAccountTypeDefinitionCheckResult;
                bool ACheckOrNotBasedOnChartOfAccountsType;
                bool result = false;
                string TrimmedAccountNumber = Borland.Vcl.Units.SysUtils.Trim(AAccountNumber);
                if (Borland.Vcl.Units.SysUtils.CompareStr(TrimmedAccountNumber, Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                {
                    if (ACheckDefinitionsAlso)
                    {
                        AAccountTypeDefinitionCheckResult = Units.SieReaderMiscellaneousRoutinesUnit.AccountTypeDefinitionCheck(TrimmedAccountNumber, SieModelPart2Unit.TAccountType.atIncome, ASieModel);
                    }
                    else
                    {
                        AAccountTypeDefinitionCheckResult = Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined;
                    }
                    if (AUseKnowledgeOfCurrentChartOfAccountsType && ASieModel != null)
                    {
                        ACheckOrNotBasedOnChartOfAccountsType = false;
                        if ((byte)ASieModel.ChartOfAccountsType >= 2 && (byte)ASieModel.ChartOfAccountsType <= 3)
                        {
                            allowedAccountsList = "7811,7821,7831,7841,7851,7861,7871,7894,7870";
                        }
                        else if ((byte)ASieModel.ChartOfAccountsType >= 4 && (byte)ASieModel.ChartOfAccountsType <= 5)
                        {
                            allowedAccountsList = ",";
                        }
                        else
                        {
                            ACheckOrNotBasedOnChartOfAccountsType = true;
                        }
                    }
                    else
                    {
                        ACheckOrNotBasedOnChartOfAccountsType = true;
                        if (AUseKnowledgeOfCurrentChartOfAccountsType)
                        {
                            Borland.Delphi.Units.System.Assert("Error in IsValidRevenueAccountNumber in SieReaderMiscellaneousRoutinesUnit. The SIE model isn't assigned.", "B:\\OP\\Finance\\SIE\\SieReader\\SieReaderMiscellaneousRoutinesUnit.pas", 777);
                        }
                    }
                    if (ACheckOrNotBasedOnChartOfAccountsType)
                    {
                        allowedAccountsList = "7811,7821,7831,7841,7851,7861,7871,7894,7870,,";
                    }
                    if (AAccountTypeDefinitionCheckResult == Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsDefinedAndIsOfCorrectType || ((TrimmedAccountNumber[0] == '3' || TrimmedAccountNumber[0] == '8' || Borland.Delphi.Units.System.Pos("," + TrimmedAccountNumber + ",", "," + allowedAccountsList + ",") > 0) && AAccountTypeDefinitionCheckResult == Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined))
                    {
                        result = true;
                    }
                }
                return result;
            }

            /// <summary>
            /// Cost counterpart, using type atCost and the leading digits '4' through '8'. A
            /// leading '8' also satisfies IsValidRevenueAccountNumber, as does 7870 wherever the
            /// revenue list holds it, so an undefined account can pass both checks.
            /// </summary>
            public static bool IsValidCostAccountNumber([System.Runtime.InteropServices.InAttribute] string AAccountNumber, bool ACheckDefinitionsAlso = false, bool AUseKnowledgeOfCurrentChartOfAccountsType = false, SieModelUnit.TSieModel ASieModel = null)
            {
                string allowedAccountsList = null;
                TAccountTypeDefinitionCheckResult AAccountTypeDefinitionCheckResult;
                bool ACheckOrNotBasedOnChartOfAccountsType;
                bool result = false;
                string TrimmedAccountNumber = Borland.Vcl.Units.SysUtils.Trim(AAccountNumber);
                if (Borland.Vcl.Units.SysUtils.CompareStr(TrimmedAccountNumber, Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                {
                    if (ACheckDefinitionsAlso)
                    {
                        AAccountTypeDefinitionCheckResult = Units.SieReaderMiscellaneousRoutinesUnit.AccountTypeDefinitionCheck(TrimmedAccountNumber, SieModelPart2Unit.TAccountType.atCost, ASieModel);
                    }
                    else
                    {
                        AAccountTypeDefinitionCheckResult = Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined;
                    }
                    if (AUseKnowledgeOfCurrentChartOfAccountsType && ASieModel != null)
                    {
                        ACheckOrNotBasedOnChartOfAccountsType = false;
                        if ((byte)ASieModel.ChartOfAccountsType >= 2 && (byte)ASieModel.ChartOfAccountsType <= 3)
                        {
                            allowedAccountsList = "3722,7870";
                        }
                        else if ((byte)ASieModel.ChartOfAccountsType >= 4 && (byte)ASieModel.ChartOfAccountsType <= 5)
                        {
                            allowedAccountsList = ",";
                        }
                        else
                        {
                            ACheckOrNotBasedOnChartOfAccountsType = true;
                        }
                    }
                    else
                    {
                        ACheckOrNotBasedOnChartOfAccountsType = true;
                        if (AUseKnowledgeOfCurrentChartOfAccountsType)
                        {
                            Borland.Delphi.Units.System.Assert("Error in IsValidCostAccountNumber in SieReaderMiscellaneousRoutinesUnit. The SIE model isn't assigned.", "B:\\OP\\Finance\\SIE\\SieReader\\SieReaderMiscellaneousRoutinesUnit.pas", 903);
                        }
                    }
                    if (ACheckOrNotBasedOnChartOfAccountsType)
                    {
                        allowedAccountsList = "3722,7870,,";
                    }
                    // The leading-digit test is a character range, so '4', '5', '6', '7' and '8'
                    // all qualify. The list adds 3722, which its leading '3' would otherwise class
                    // as revenue only.
                    if (AAccountTypeDefinitionCheckResult == Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsDefinedAndIsOfCorrectType || (((TrimmedAccountNumber[0] >= '4' && TrimmedAccountNumber[0] <= '8') || Borland.Delphi.Units.System.Pos("," + TrimmedAccountNumber + ",", "," + allowedAccountsList + ",") > 0) && AAccountTypeDefinitionCheckResult == Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined))
                    {
                        result = true;
                    }
                }
                return result;
            }

            /// <summary>
            /// True when either the asset or the liability check accepts, and the liability check
            /// runs only when the asset check fails. With definitions checked, an account defined
            /// as atLiability fails the asset test as the wrong type but passes the liability test.
            /// </summary>
            public static bool IsValidAssetOrLiabilityAccountNumber([System.Runtime.InteropServices.InAttribute] string AAccountNumber, bool ACheckDefinitionsAlso = false, bool AUseKnowledgeOfCurrentChartOfAccountsType = false, SieModelUnit.TSieModel ASieModel = null)
            {
                bool result;
                if (!Units.SieReaderMiscellaneousRoutinesUnit.IsValidAssetAccountNumber(AAccountNumber, ACheckDefinitionsAlso, AUseKnowledgeOfCurrentChartOfAccountsType, ASieModel) && !Units.SieReaderMiscellaneousRoutinesUnit.IsValidLiabilityAccountNumber(AAccountNumber, ACheckDefinitionsAlso, AUseKnowledgeOfCurrentChartOfAccountsType, ASieModel))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                return result;
            }

            /// <summary>
            /// Same combination for revenue and cost. An account defined as atCost fails the
            /// revenue test and passes the cost test.
            /// </summary>
            public static bool IsValidRevenueOrCostAccountNumber([System.Runtime.InteropServices.InAttribute] string AAccountNumber, bool ACheckDefinitionsAlso = false, bool AUseKnowledgeOfCurrentChartOfAccountsType = false, SieModelUnit.TSieModel ASieModel = null)
            {
                bool result;
                if (!Units.SieReaderMiscellaneousRoutinesUnit.IsValidRevenueAccountNumber(AAccountNumber, ACheckDefinitionsAlso, AUseKnowledgeOfCurrentChartOfAccountsType, ASieModel) && !Units.SieReaderMiscellaneousRoutinesUnit.IsValidCostAccountNumber(AAccountNumber, ACheckDefinitionsAlso, AUseKnowledgeOfCurrentChartOfAccountsType, ASieModel))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                return result;
            }

            /// <summary>
            /// Accepts a number whose trimmed text begins with '9', provided that, when definitions
            /// are checked, the model does not store it with a known type. For example, "9100"
            /// passes when it is absent from the model or stored as atUnknown, but fails when
            /// stored with any other type.
            /// </summary>
            public static bool IsValidInternalAccountingAccountNumber([System.Runtime.InteropServices.InAttribute] string AAccountNumber, bool ACheckDefinitionsAlso = false, SieModelUnit.TSieModel ASieModel = null)
            {
                TAccountTypeDefinitionCheckResult AAccountTypeDefinitionCheckResult = default(TAccountTypeDefinitionCheckResult);
                bool result = false;
                string TrimmedAccountNumber = Borland.Vcl.Units.SysUtils.Trim(AAccountNumber);
                if (Borland.Vcl.Units.SysUtils.CompareStr(TrimmedAccountNumber, Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                {
                    if (ACheckDefinitionsAlso)
                    {
                        AAccountTypeDefinitionCheckResult = Units.SieReaderMiscellaneousRoutinesUnit.AccountTypeDefinitionCheckForIntAccAccNoAndAccClassZeroAccNo(TrimmedAccountNumber, ASieModel);
                    }
                    else
                    {
                        AAccountTypeDefinitionCheckResult = Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined;
                    }
                    // The leading '9' is read from the trimmed text, which the blank check above
                    // guarantees is non-empty.
                    if (TrimmedAccountNumber[0] == '9' && AAccountTypeDefinitionCheckResult == Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined)
                    {
                        result = true;
                    }
                }
                return result;
            }

            /// <summary>
            /// Same rule for account class zero, keyed on a leading '0'. "0123" passes under the
            /// same conditions as a '9' number does above.
            /// </summary>
            public static bool IsValidAccountClassZeroAccountNumber([System.Runtime.InteropServices.InAttribute] string AAccountNumber, bool ACheckDefinitionsAlso = false, SieModelUnit.TSieModel ASieModel = null)
            {
                TAccountTypeDefinitionCheckResult AAccountTypeDefinitionCheckResult = default(TAccountTypeDefinitionCheckResult);
                bool result = false;
                string TrimmedAccountNumber = Borland.Vcl.Units.SysUtils.Trim(AAccountNumber);
                if (Borland.Vcl.Units.SysUtils.CompareStr(TrimmedAccountNumber, Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                {
                    if (ACheckDefinitionsAlso)
                    {
                        AAccountTypeDefinitionCheckResult = Units.SieReaderMiscellaneousRoutinesUnit.AccountTypeDefinitionCheckForIntAccAccNoAndAccClassZeroAccNo(TrimmedAccountNumber, ASieModel);
                    }
                    else
                    {
                        AAccountTypeDefinitionCheckResult = Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined;
                    }
                    if (TrimmedAccountNumber[0] == '0' && AAccountTypeDefinitionCheckResult == Units.TAccountTypeDefinitionCheckResult.atdcrAccountTypeIsNotDefined)
                    {
                        result = true;
                    }
                }
                return result;
            }
            /// <summary>
            /// Parses an id as a 64-bit or a 32-bit integer, depending on AInt64IsAllowed, and
            /// reports success instead of raising. Blank ids, and ids whose trimmed text begins
            /// with '$' (which StrToInt would read as hexadecimal), are refused. On any failure
            /// AIntId stays 0. For example, "3000000000" succeeds only with AInt64IsAllowed, since
            /// it exceeds the 32-bit range.
            /// </summary>
            internal static bool TryIdToInt([System.Runtime.InteropServices.InAttribute] string AId, out long AIntId, bool AInt64IsAllowed)
            {
                bool result = false;
                AIntId = 0;
                if (Borland.Vcl.Units.SysUtils.CompareStr(Borland.Vcl.Units.SysUtils.Trim(AId), Borland.Vcl.Units.SysUtils.EmptyStr) != 0 && Borland.Vcl.Units.SysUtils.CompareStr(Borland.Delphi.Units.System.Copy(Borland.Vcl.Units.SysUtils.Trim(AId), 1, 1), "$") != 0)
                {
                    try
                    {
                        if (AInt64IsAllowed)
                        {
                            AIntId = Borland.Vcl.Units.SysUtils.StrToInt64(AId);
                        }
                        else
                        {
                            AIntId = Borland.Vcl.Units.SysUtils.StrToInt(AId);
                        }
                        result = true;
                    }
                    catch (global::System.Exception)
                    {
                    }
                }
                return result;
            }
            /// <summary>
            /// Returns true when every character is a digit, '-', ',' or '~'; a null or empty list
            /// passes. This limits IsIdInIdList to plain numbers, minus signs, separators and
            /// ranges.
            /// </summary>
            internal static bool ContainsOnlyIdListChars([System.Runtime.InteropServices.InAttribute] string AIdList)
            {
                bool result = true;
                for (int i = 1; i <= ((AIdList != null) ? AIdList.Length : 0); i++)
                {
                    if (Borland.Delphi.Units.System.Pos(Borland.Delphi.Units.System.UpCase(AIdList[i - 1]), "1234567890-,~") == 0)
                    {
                        result = false;
                        break;
                    }
                }
                return result;
            }

            /// <summary>
            /// Tests whether AId equals an entry of a comma-separated list or falls inside a range
            /// written start~end. Spaces are removed from the list, AId must parse as an integer,
            /// and the list may hold only the characters ContainsOnlyIdListChars allows; otherwise
            /// the result is false. Single entries are compared as text with the trimmed id, so
            /// "07" does not match "7". Range ends are parsed and compared numerically in either
            /// direction, so "10~5" contains 7.
            /// </summary>
            public static bool IsIdInIdList([System.Runtime.InteropServices.InAttribute] string AId, [System.Runtime.InteropServices.InAttribute] string AIdList, bool AInt64IsAllowed = true)
            {
                string StartOfRange = null;
                string EndOfRange = null;
                bool CaseShouldBeCheckedIfTildeSymbolInList;
                bool result = false;
                string TrimmedId = Borland.Vcl.Units.SysUtils.Trim(AId);
                string TrimmedIdListMinusSpaces = Borland.Vcl.Units.SysUtils.StringReplace(Borland.Vcl.Units.SysUtils.Trim(AIdList), " ", Borland.Vcl.Units.SysUtils.EmptyStr, Borland.Vcl.TReplaceFlags.rfReplaceAll);
                long wIdAsInt;
                // Checked before the list is touched. An id that does not parse, such as "A1",
                // returns false whatever the list holds.
                if (Units.SieReaderMiscellaneousRoutinesUnit.TryIdToInt(TrimmedId, out wIdAsInt, AInt64IsAllowed))
                {
                    // One leading comma is dropped and a trailing comma is appended when missing.
                    // Every entry, the last included, then ends with a comma that triggers its
                    // check in the loop. For example, " 1, 3~9" becomes "1,3~9,".
                    if (Borland.Vcl.Units.SysUtils.CompareStr(Borland.Delphi.Units.System.Copy(TrimmedIdListMinusSpaces, 1, 1), ",") == 0)
                    {
                        TrimmedIdListMinusSpaces = Borland.Delphi.Units.System.Copy(TrimmedIdListMinusSpaces, 2, checked(((TrimmedIdListMinusSpaces != null) ? TrimmedIdListMinusSpaces.Length : 0) - 1));
                    }
                    if (Borland.Vcl.Units.SysUtils.CompareStr(Borland.Delphi.Units.System.Copy(TrimmedIdListMinusSpaces, (TrimmedIdListMinusSpaces != null) ? TrimmedIdListMinusSpaces.Length : 0, 1), ",") != 0)
                    {
                        TrimmedIdListMinusSpaces += ",";
                    }
                    if (Units.SieReaderMiscellaneousRoutinesUnit.ContainsOnlyIdListChars(TrimmedIdListMinusSpaces))
                    {
                        CaseShouldBeCheckedIfTildeSymbolInList = false;
                        int I = 0;
                        bool wasFirstCharInIdListValueFound = false;
                        for (int j = 1; j <= ((TrimmedIdListMinusSpaces != null) ? TrimmedIdListMinusSpaces.Length : 0); j++)
                        {
                            switch (TrimmedIdListMinusSpaces[j - 1])
                            {
                                case '~':
                                {
                                    StartOfRange = Borland.Delphi.Units.System.Copy(TrimmedIdListMinusSpaces, I, checked(j - I));
                                    CaseShouldBeCheckedIfTildeSymbolInList = true;
                                    wasFirstCharInIdListValueFound = false;
                                    break;
                                }
                                case ',':
                                {
                                    if (!CaseShouldBeCheckedIfTildeSymbolInList)
                                    {
                                        // Exact text comparison with the trimmed id; the id was
                                        // parsed earlier only to prove it numeric.
                                        if (Borland.Vcl.Units.SysUtils.CompareStr(Borland.Delphi.Units.System.Copy(TrimmedIdListMinusSpaces, I, checked(j - I)), TrimmedId) == 0)
                                        {
                                            result = true;
                                            return result;
                                        }
                                    }
                                    else
                                    {
                                        EndOfRange = Borland.Delphi.Units.System.Copy(TrimmedIdListMinusSpaces, I, checked(j - I));
                                        long wEndOfRangeAsInt;
                                        long wStartOfRangeAsInt;
                                        // A range whose start or end does not parse ends the
                                        // search with false at once, even if a later entry would
                                        // have matched.
                                        if (!Units.SieReaderMiscellaneousRoutinesUnit.TryIdToInt(EndOfRange, out wEndOfRangeAsInt, AInt64IsAllowed) || !Units.SieReaderMiscellaneousRoutinesUnit.TryIdToInt(StartOfRange, out wStartOfRangeAsInt, AInt64IsAllowed))
                                        {
                                            return result;
                                        }
                                        // Both orderings count and the bounds are inclusive, so
                                        // "9~3" contains 3, 7 and 9.
                                        if ((wStartOfRangeAsInt <= wIdAsInt && wEndOfRangeAsInt >= wIdAsInt) || (wStartOfRangeAsInt >= wIdAsInt && wEndOfRangeAsInt <= wIdAsInt))
                                        {
                                            result = true;
                                            return result;
                                        }
                                        // After a range that did not match, the next entry is read
                                        // as a single value unless another '~' follows it.
                                        CaseShouldBeCheckedIfTildeSymbolInList = false;
                                    }
                                    wasFirstCharInIdListValueFound = false;
                                    break;
                                }
                                default:
                                {
                                    if (!wasFirstCharInIdListValueFound)
                                    {
                                        I = j;
                                        wasFirstCharInIdListValueFound = true;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Formats with thousand grouping unless the locale's separator is a space or a
            /// no-break space (U+00A0), in which case plain digits are returned. FloatToStrF with
            /// ffNumber and zero decimals groups the digits, so with a comma separator 1234567
            /// becomes "1,234,567".
            /// </summary>
            public static string NumberFormatWithThousandSeparatorsIfNotSpace(int ANumber)
            {
                string result;
                // The separator is compared as a whole string, so only a single space or a single
                // no-break space selects plain digits.
                if (Borland.Vcl.Units.SysUtils.CompareStr(Borland.Vcl.Units.SysUtils.ThousandSeparator, " ") != 0 && Borland.Vcl.Units.SysUtils.CompareStr(Borland.Vcl.Units.SysUtils.ThousandSeparator, "\u00A0") != 0)
                {
                    result = Borland.Vcl.Units.SysUtils.FloatToStrF(ANumber, Borland.Vcl.TFloatFormat.ffNumber, 15, 0);
                }
                else
                {
                    result = Borland.Vcl.Units.SysUtils.IntToStr(ANumber);
                }
                return result;
            }

            /// <summary>
            /// Identity mapping: the SIE year number is returned unchanged, so 0 stays 0 and -1
            /// stays -1.
            /// </summary>
            public static int ConvertSieYearNumberToSieModelYearNumber(int ASieYearNumber)
            {
                return ASieYearNumber;
            }

            /// <summary>
            /// Reverse direction, which likewise returns the string unchanged.
            /// </summary>
            public static string ConvertSieModelYearNumberStringToSieYearNumberString([System.Runtime.InteropServices.InAttribute] string ASieModelYearNumberString)
            {
                return ASieModelYearNumberString;
            }

            /// <summary>
            /// Removes every occurrence of the markers "[[1]]", "[[2]]" and "[[3]]", so
            /// "Total[[2]]" becomes "Total". Text without markers is returned unchanged.
            /// </summary>
            public static string DeleteDuplicateUntranslatedStringDistinguishSymbols([System.Runtime.InteropServices.InAttribute] string AString)
            {
                string result = Borland.Vcl.Units.SysUtils.StringReplace(AString, "[[1]]", "", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "[[2]]", "", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "[[3]]", "", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
                return result;
            }

            /// <summary>
            /// Converts text from the OEM code page to ANSI, unless it already contains Å, Ä, Ö, Æ
            /// or Ø in either case. Such text is returned unchanged, as already in ANSI form.
            /// Upper-casing with the user locale lets lower-case å, ä, ö, æ and ø be found by the
            /// upper-case search. Empty input is returned unchanged.
            /// </summary>
            public static string CodePageConvertString([System.Runtime.InteropServices.InAttribute] string AStringToFormat)
            {
                string result;
                string WStringToFormat = AStringToFormat;
                string WUpperCaseStringToFormat = Borland.Vcl.Units.SysUtils.UpperCase(WStringToFormat, Borland.Vcl.TLocaleOptions.loUserLocale);
                bool WNordicLetterFound = false;
                for (int i = 1; i <= 5; i++)
                {
                    // One Nordic letter is enough to skip conversion, so the search stops at the
                    // first hit.
                    if (Borland.Delphi.Units.System.Pos(Borland.Delphi.Units.System.UpCase("ÅÄÖÆØ"[i - 1]), WUpperCaseStringToFormat) > 0)
                    {
                        WNordicLetterFound = true;
                        break;
                    }
                }
                if (!WNordicLetterFound && Borland.Vcl.Units.SysUtils.CompareStr(WStringToFormat, Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                {
                    global::System.Text.StringBuilder WResult = new global::System.Text.StringBuilder((WStringToFormat != null) ? WStringToFormat.Length : 0);
                    Borland.Vcl.Units.Windows.OemToAnsi(WStringToFormat, WResult);
                    WStringToFormat = WResult.ToString();
                }
                result = WStringToFormat;
                return result;
            }

            /// <summary>
            /// Repairs an eight-character date written as ddmmyyyy by reordering it to yyyymmdd.
            /// The swap is tried only when characters 5 and 6 are "19" or "20". In a true yyyymmdd
            /// date those characters are the month, which is never 19 or 20, so valid yyyymmdd
            /// input is left alone. For example, "31121999" becomes "19991231".
            /// </summary>
            public static string AdjustPossiblyNorwegianDateFormatBug([System.Runtime.InteropServices.InAttribute] string ADate)
            {
                string result;
                if (Borland.Vcl.Units.SysUtils.CompareStr(ADate, Units.SieReaderMiscellaneousRoutinesUnit.AdjustPossiblyNorwegianDateFormatBugLastIn) == 0)
                {
                    result = Units.SieReaderMiscellaneousRoutinesUnit.AdjustPossiblyNorwegianDateFormatBugLastOut;
                }
                else
                {
                    Units.SieReaderMiscellaneousRoutinesUnit.AdjustPossiblyNorwegianDateFormatBugLastIn = ADate;
                    string tmp = Borland.Vcl.Units.SysUtils.Trim(ADate);
                    if (((tmp != null) ? tmp.Length : 0) == 8)
                    {
                        string tmp2 = Borland.Delphi.Units.System.Copy(tmp, 5, 2);
                        if (Borland.Vcl.Units.SysUtils.CompareStr(tmp2, "20") == 0 || Borland.Vcl.Units.SysUtils.CompareStr(tmp2, "19") == 0)
                        {
                            // Copy takes the year from characters 5 to 8, the month from 3 to 4
                            // and the day from 1 to 2 of the trimmed text.
                            result = Borland.Delphi.Units.System.Copy(tmp, 5, 4) + Borland.Delphi.Units.System.Copy(tmp, 3, 2) + Borland.Delphi.Units.System.Copy(tmp, 1, 2);
                            // If the reordered text fails IsValidDate, the original input is
                            // returned untrimmed, as on every other path that makes no change.
                            if (!Units.SieReaderMiscellaneousRoutinesUnit.IsValidDate(result))
                            {
                                result = ADate;
                            }
                        }
                        else
                        {
                            result = ADate;
                        }
                    }
                    else
                    {
                        result = ADate;
                    }
                    // Cached even when the input comes back unchanged.
                    Units.SieReaderMiscellaneousRoutinesUnit.AdjustPossiblyNorwegianDateFormatBugLastOut = result;
                }
                return result;
            }
            /// <summary>
            /// Empty hook that the static constructor calls last.
            /// </summary>
            public static void Initialize() { }
        }
    }
}
