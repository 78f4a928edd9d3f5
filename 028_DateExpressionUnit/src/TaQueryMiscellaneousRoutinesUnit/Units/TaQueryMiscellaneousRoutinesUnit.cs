/*
 * Converts dates and currency amounts to and from locale-independent text for XML files, formats
 * amounts, numbers and dates for display and reports, and offers string, match-pattern, rounding
 * and memo/label helpers. All members are static and keep no state of their own; results depend on
 * the process-wide SysUtils locale settings (DecimalSeparator, ThousandSeparator, CurrencyString,
 * TwoDigitYearCenturyWindow, short date format) read at each call. The XML conversions come in
 * inverse pairs that share XMLDateFormat or the "." decimal point, so text written by one side is
 * read back by the other. No call order is required between members.
 */
#pragma warning disable 109

using System;
using Borland.Delphi;
using Borland.Vcl;

namespace TaQueryMiscellaneousRoutinesUnit.Units
{
    public sealed class TaQueryMiscellaneousRoutinesUnit
    {
        /// <summary>
        /// Both DateToDateStrInXMLFile and DateStrInXMLFileToDate use this format; the parser finds
        /// each field with IndexOf and requires exactly 8 characters, so any new format must still
        /// be 8 characters long. "mm" is month here because it does not follow an hour field.
        /// </summary>
        private const string XMLDateFormat = "yyyymmdd";

        public static int Year([TDate] TDateTime ADate)
        {
            return Borland.Vcl.Units.DateUtils.YearOf(ADate);
        }

        /// <summary>
        /// Inner double quotes are not escaped, so ab"c becomes "ab"c".
        /// </summary>
        public static string QuoteString(string AString)
        {
            return "\"" + AString + "\"";
        }

        /// <summary>
        /// Trim strips leading and trailing spaces and control characters, so any length change
        /// means such characters were present. Example: " a" trims to "a", 1 against 2 characters,
        /// so the result is true. Whitespace-only or empty input also gives true.
        /// </summary>
        public static bool IsEmptyOrHasLeadingOrTrailingSpaces(string AString)
        {
            bool LIsEmptyOrHasSpaces;
            string LString = Borland.Vcl.Units.SysUtils.Trim(AString);
            LIsEmptyOrHasSpaces = string.IsNullOrEmpty(LString) || (LString.Length != AString.Length);

            return LIsEmptyOrHasSpaces;
        }

        /// <summary>
        /// Quotes only the values whose edges would otherwise be lost or invisible: " x" becomes
        /// "\" x\"", while "x" is returned as is.
        /// </summary>
        public static string QuoteIfEmptyOrHasLeadingOrTrailingSpaces(string AString)
        {
            string result;

            if (IsEmptyOrHasLeadingOrTrailingSpaces(AString) == true)
            {
                result = QuoteString(AString);
            }
            else
            {
                result = AString;
            }

            return result;
        }

        /// <summary>
        /// Shows the label for zero or one line and the memo for two or more. The memo's border and
        /// scroll bar are sized against ANumberOfVisibleLines. Example: 3 lines with 5 visible
        /// gives no scroll bar, and a border only when the flag is set and themes are on; 7 lines
        /// give a single border and a vertical scroll bar.
        /// </summary>
        public static void ShowMemoOrLabel(TMemo AMemo, TLabel ALabel, int ANumberOfVisibleLines, bool AShowMemoBordersAlsoWhenNoScrollBarIfThemesEnabled)
        {
            // Creates the window handle before Lines is read, so the line count comes from the
            // live edit control.
            AMemo.HandleNeeded();

            // An empty memo leaves the label caption empty but still shows the label, because the
            // visibility test below uses <= 1.
            if (AMemo.Lines.Count == 1)
            {
                ALabel.Caption = AMemo.Lines[0];
            }
            else
            {
                ALabel.Caption = Borland.Vcl.Units.SysUtils.EmptyStr;
            }

            if (AMemo.Lines.Count <= 1)
            {
                AMemo.Visible = false;
                ALabel.Visible = true;
            }
            else
            {
                AMemo.Visible = true;
                ALabel.Visible = false;
            }

            if (AMemo.Lines.Count <= ANumberOfVisibleLines)
            {
                if ((AShowMemoBordersAlsoWhenNoScrollBarIfThemesEnabled == true) && (Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled == true))
                {
                    AMemo.BorderStyle = TBorderStyle.bsSingle;
                }
                else
                {
                    AMemo.BorderStyle = TBorderStyle.bsNone;
                }

                AMemo.ScrollBars = TScrollStyle.ssNone;
            }
            else
            {
                AMemo.BorderStyle = TBorderStyle.bsSingle;
                AMemo.ScrollBars = TScrollStyle.ssVertical;
            }
        }

        /// <summary>
        /// CurrToStr uses the locale decimal separator; this swaps its first occurrence for "." so
        /// the file text does not depend on the locale. Example with "," as separator: 12,5 becomes
        /// "12.5". The empty flag set replaces only the first match, which is enough for a single
        /// separator.
        /// </summary>
        public static string CurrToCurrStrInXMLFile(Currency ACurrency)
        {
            return Borland.Vcl.Units.SysUtils.StringReplace(Borland.Vcl.Units.SysUtils.CurrToStr(ACurrency), Borland.Vcl.Units.SysUtils.DecimalSeparator, ".", new TReplaceFlags());
        }

        /// <summary>
        /// Inverse of CurrToCurrStrInXMLFile: "12.5" is turned back into the locale form "12,5"
        /// before StrToCurr, which raises on text it cannot parse.
        /// </summary>
        public static Currency CurrStrInXMLFileToCurr(string ACurrStringInXMLFile)
        {
            return Borland.Vcl.Units.SysUtils.StrToCurr(Borland.Vcl.Units.SysUtils.StringReplace(ACurrStringInXMLFile, ".", Borland.Vcl.Units.SysUtils.DecimalSeparator, new TReplaceFlags()));
        }

        /// <summary>
        /// A bare "/" or ":" in a format string is output as the locale date or time separator;
        /// putting it in quotes makes it a literal. XMLDateFormat contains neither, so its text
        /// passes through unchanged.
        /// </summary>
        private static string QuoteSeparatorsInDateFormat(string ADateFormat)
        {
            string result = Borland.Vcl.Units.SysUtils.StringReplace(ADateFormat, "/", "'/'", TReplaceFlags.rfReplaceAll);
            result = Borland.Vcl.Units.SysUtils.StringReplace(result, ":", "':'", TReplaceFlags.rfReplaceAll);

            return result;
        }

        /// <summary>
        /// Example: 31 Dec 2005 becomes "20051231", whatever the locale date settings are.
        /// </summary>
        public static string DateToDateStrInXMLFile([TDate] TDateTime ADate)
        {
            string LDateString = null;
            Borland.Vcl.Units.SysUtils.DateTimeToString(ref LDateString, QuoteSeparatorsInDateFormat(XMLDateFormat), ADate);

            return LDateString;
        }

        /// <summary>
        /// Only values 0..99 are expanded; any other value is returned as is. With a window of 50,
        /// 60 becomes 1960 and 10 becomes 2010.
        /// </summary>
        private static int ExpandTwoDigitYear(int AYear)
        {
            int result;

            if ((AYear > 99) || (AYear < 0))
            {
                result = AYear;
            }
            else if (AYear >= Borland.Vcl.Units.SysUtils.TwoDigitYearCenturyWindow)
            {
                result = AYear + 1900;
            }
            else
            {
                result = AYear + 2000;
            }

            return result;
        }

        [return: TDate]
        public static TDateTime DateStrInXMLFileToDate(string ADateStringInXMLFile)
        {
            ushort LYear;
            ushort LMonth;
            ushort LDay;
            TDateTime result = (TDateTime)(0);
            string LTrimmed = Borland.Vcl.Units.SysUtils.Trim(ADateStringInXMLFile);

            if ((LTrimmed != null) && (LTrimmed.Length == 8) && (LTrimmed.IndexOf("$", StringComparison.Ordinal) == -1))
            {
                try
                {
                    // With the current format, "yyyy" is always found, so the two-digit branch and
                    // ExpandTwoDigitYear only run if the format changes.
                    if (XMLDateFormat.IndexOf("yyyy", StringComparison.Ordinal) != -1)
                    {
                        LYear = (ushort)Borland.Vcl.Units.SysUtils.StrToInt(LTrimmed.Substring(XMLDateFormat.IndexOf("yyyy", StringComparison.Ordinal), 4));
                    }
                    else
                    {
                        LYear = (ushort)Borland.Vcl.Units.SysUtils.StrToInt(LTrimmed.Substring(XMLDateFormat.IndexOf("yy", StringComparison.Ordinal), 2));
                        LYear = (ushort)ExpandTwoDigitYear(LYear);
                    }

                    LMonth = (ushort)Borland.Vcl.Units.SysUtils.StrToInt(LTrimmed.Substring(XMLDateFormat.IndexOf("mm", StringComparison.Ordinal), 2));
                    LDay = (ushort)Borland.Vcl.Units.SysUtils.StrToInt(LTrimmed.Substring(XMLDateFormat.IndexOf("dd", StringComparison.Ordinal), 2));
                    result = Borland.Vcl.Units.SysUtils.EncodeDate(LYear, LMonth, LDay);
                }
                catch (Exception E)
                {
                    // Swallowed
                }
            }

            return result;
        }

        public static string CRLFToCRLFInXMLFile(string AString)
        {
            return AString;
        }

        /// <summary>
        /// Only the adjacent pair "&amp;#13;&amp;#10;" is turned into CRLF; a lone "&amp;#10;" or
        /// "&amp;#13;" is left as it is.
        /// </summary>
        public static string CRLFInXMLFileToCRLF(string AStringInXMLFile)
        {
            return Borland.Vcl.Units.SysUtils.StringReplace(AStringInXMLFile, "&" + "#13;" + "&" + "#10;", "\r\n", TReplaceFlags.rfReplaceAll);
        }

        /// <summary>
        /// Formats 1 May 2000 with "mmm" and compares it with "maj". The result therefore depends
        /// on the current short month names and is worked out again on each call.
        /// </summary>
        private static bool IsSwedishNameOfVeryShortMonthNameEqualToSwedishNameOfShortMonthName()
        {
            string LShortMonthName = null;
            Borland.Vcl.Units.SysUtils.DateTimeToString(ref LShortMonthName, "mmm", Borland.Vcl.Units.SysUtils.EncodeDate(2000, 5, 1));

            return LShortMonthName == "maj";
        }

        /// <summary>
        /// When the check holds, every "jun" and "jul" in the text is lengthened to four letters by
        /// a case-sensitive replace-all. Capitalization then runs by default, so "jun 2005" becomes
        /// "Juni 2005".
        /// </summary>
        public static string AdjustShortMonthName(string AStringWithShortMonthName, bool AMakeFirstLetterUpperCase = true)
        {
            var result = AStringWithShortMonthName;
            if (true == IsSwedishNameOfVeryShortMonthNameEqualToSwedishNameOfShortMonthName())
            {
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "jun", "juni", TReplaceFlags.rfReplaceAll);
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "jul", "juli", TReplaceFlags.rfReplaceAll);
            }

            if (AMakeFirstLetterUpperCase == true)
            {
                result = MakeFirstLetterUpperCase(result);
            }

            return result;
        }

        /// <summary>
        /// Whitespace-only input counts as empty and gives an empty string, not the original text.
        /// Otherwise only the first character is upper-cased under the user locale: "abc" becomes
        /// "Abc".
        /// </summary>
        public static string MakeFirstLetterUpperCase(string AString)
        {
            string result;

            if (IsEmpty(AString) == true)
            {
                result = Borland.Vcl.Units.SysUtils.EmptyStr;
            }
            else
            {
                result = Borland.Vcl.Units.SysUtils.UpperCase(AString.Substring(0, 1), TLocaleOptions.loUserLocale) + AString.Substring(2 - 1, AString.Length - (2 - 1));
            }

            return result;
        }

        /// <summary>
        /// The bounds are inclusive: any date in 1930 through 2030 is valid, and 31 Dec 1929 is
        /// not.
        /// </summary>
        public static bool IsValidDate([TDate] TDateTime ADate)
        {
            bool result;

            if ((Year(ADate) < 1930) || (Year(ADate) > 2030))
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
        /// With ATrim, whitespace-only text counts as empty; without it, only a zero-length string
        /// does.
        /// </summary>
        public static bool IsEmpty(string AString, bool ATrim = true)
        {
            bool result;

            if (ATrim == true)
            {
                result = Borland.Vcl.Units.SysUtils.Trim(AString) == Borland.Vcl.Units.SysUtils.EmptyStr;
            }
            else
            {
                result = AString == Borland.Vcl.Units.SysUtils.EmptyStr;
            }

            return result;
        }

        /// <summary>
        /// A whole amount has equal floor and ceiling: 2.5 gives 2 and 3, so it has decimals, while
        /// 2.0 gives 2 and 2. The value passes through double first.
        /// </summary>
        public static bool ContainsDecimals(Currency AAmount)
        {
            return !(Borland.Vcl.Units.Math.Floor((double)AAmount) == Borland.Vcl.Units.Math.Ceil((double)AAmount));
        }

        /// <summary>
        /// Counts the characters after the first decimal separator. "12.345" has its separator at
        /// 1-based position 3, giving 6 - 3 = 3. Text without a separator gives 0.
        /// </summary>
        private static int NumberOfDecimalsForIndividualValue(string AValue)
        {
            int result;

            string LTrimmed = Borland.Vcl.Units.SysUtils.Trim(AValue);
            result = LTrimmed.IndexOf(Borland.Vcl.Units.SysUtils.DecimalSeparator) + 1;

            if (result != 0)
            {
                result = LTrimmed.Length - result;
            }

            return result;
        }

        private static int NumberOfDecimals(Currency AValue)
        {
            return NumberOfDecimalsForIndividualValue(Borland.Vcl.Units.SysUtils.CurrToStr(AValue));
        }

        /// <summary>
        /// With all decimals, the digit count is the amount's own decimals but at least 2: 12.345
        /// keeps 3 decimals, while 12 (CurrToStr "12", 0 decimals) gets 2. ffCurrency adds thousand
        /// separators and the currency symbol, and the symbol is removed afterwards.
        /// </summary>
        public static string AmountShowFormat(Currency AAmount, bool AWithDecimals = false, bool AAllDecimals = true)
        {
            string result;

            if (AWithDecimals == true)
            {
                if (AAllDecimals == true)
                {
                    result = Borland.Vcl.Units.SysUtils.CurrToStrF(AAmount, TFloatFormat.ffCurrency, Borland.Vcl.Units.Math.Max(NumberOfDecimals(AAmount), 2));
                }
                else
                {
                    result = Borland.Vcl.Units.SysUtils.CurrToStrF(AAmount, TFloatFormat.ffCurrency, 2);
                }
            }
            else
            {
                result = Borland.Vcl.Units.SysUtils.CurrToStrF(AAmount, TFloatFormat.ffCurrency, 0);
            }

            // Only the first occurrence of the currency symbol is removed; Trim then drops the
            // space that separated it from the number.
            if (IsEmpty(Borland.Vcl.Units.SysUtils.CurrencyString) == false)
            {
                result = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.StringReplace(result, Borland.Vcl.Units.SysUtils.CurrencyString, Borland.Vcl.Units.SysUtils.EmptyStr, new TReplaceFlags()));
            }

            return result;
        }

        /// <summary>
        /// ffNumber with 0 digits adds thousand separators without decimals: 1234567 becomes
        /// "1,234,567" when "," is the thousand separator.
        /// </summary>
        public static string NumberShowFormat(int ANumber)
        {
            double LNumber;
            LNumber = ANumber;
            return Borland.Vcl.Units.SysUtils.FloatToStrF(LNumber, TFloatFormat.ffNumber, 15, 0);
        }

        /// <summary>
        /// Same as AmountShowFormat, except that the decimals are fixed at 2 or 0 and never follow
        /// the amount's own precision.
        /// </summary>
        public static string AmountShowFormatForReports(Currency AAmount, bool AWithDecimals = false)
        {
            string result;

            if (AWithDecimals == true)
            {
                result = Borland.Vcl.Units.SysUtils.CurrToStrF(AAmount, TFloatFormat.ffCurrency, 2);
            }
            else
            {
                result = Borland.Vcl.Units.SysUtils.CurrToStrF(AAmount, TFloatFormat.ffCurrency, 0);
            }

            if (IsEmpty(Borland.Vcl.Units.SysUtils.CurrencyString) == false)
            {
                result = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.StringReplace(result, Borland.Vcl.Units.SysUtils.CurrencyString, Borland.Vcl.Units.SysUtils.EmptyStr, new TReplaceFlags()));
            }

            return result;
        }

        public static string NumberShowFormatForReports(int ANumber)
        {
            double LNumber;
            LNumber = ANumber;
            return Borland.Vcl.Units.SysUtils.FloatToStrF(LNumber, TFloatFormat.ffNumber, 15, 0);
        }

        /// <summary>
        /// A value of 0 is treated as "no date". It gives either the missing-date message or an
        /// empty string, depending on the flag.
        /// </summary>
        public static string DateShowFormatForReports([TDate] TDateTime ADate, bool AShowTextWhenInvalidDate = false)
        {
            string result;

            if (ADate != (TDateTime)(0))
            {
                result = Borland.Vcl.Units.SysUtils.DateToStr(ADate);
            }
            else if (AShowTextWhenInvalidDate == true)
            {
                result = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrMissingDate;
            }
            else
            {
                result = Borland.Vcl.Units.SysUtils.EmptyStr;
            }

            return result;
        }

        /// <summary>
        /// Walks leftwards from the end of the integer part in steps of three, where a thousand
        /// separator would sit, and removes each one found. Example with "," and ".":
        /// "1,234,567.89" has its decimal point at position 10, so LIndex starts at 6 (a ","), then
        /// 2 (a ","), giving "1234567.89". Strings of 4 characters or fewer are returned unchanged.
        /// </summary>
        public static string DeleteThousandSeparators(string AValue)
        {
            int LIndex;
            string result = AValue;
            if ((AValue != null) && (AValue.Length > 4) && (Borland.Vcl.Units.SysUtils.ThousandSeparator != Borland.Vcl.Units.SysUtils.EmptyStr))
            {
                int LPosition = AValue.IndexOf(Borland.Vcl.Units.SysUtils.DecimalSeparator) + 1;
                if (LPosition == 0)
                {
                    LIndex = AValue.Length - 3;
                }
                else
                {
                    LIndex = LPosition - 4;
                }

                if (LIndex >= 1)
                {
                    do
                    {
                        // Positions are read from AValue but removed from result; this only works
                        // because removals go from right to left, so each later, smaller index is
                        // still unshifted in result.
                        if (AValue[LIndex - 1].ToString() != Borland.Vcl.Units.SysUtils.ThousandSeparator)
                        {
                            LIndex = LIndex - 3;
                        }
                        else
                        {
                            result = result.Remove(LIndex - 1, 1);
                            LIndex = LIndex - 4;
                        }

                    } while (LIndex >= 1);
                }
            }

            return result;
        }

        public static bool IsStandardObjectTypeNameOrAVariantOfIt(string AObjectTypeId, string AObjectTypeName, out string ReturnStandardObjectTypeName)
        {
            ReturnStandardObjectTypeName = Borland.Vcl.Units.SysUtils.EmptyStr;
            return true;
        }

        /// <summary>
        /// Surrounding both the id and the list with commas forces a whole-item match: "1" finds
        /// ",1,", "11" does not match, and an id that itself contains a comma, such as "1,2", is
        /// rejected.
        /// </summary>
        public static bool IsReservedObjectType(string AObjectTypeId)
        {
            bool result;
            if ((",1,2,6,7,8,9,10,".IndexOf("," + AObjectTypeId + ",") + 1 != 0) && (AObjectTypeId.IndexOf(",") + 1 == 0))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Puts each of the characters + ( ) { } ! ^ # | inside a one-character bracket set: "a+b"
        /// becomes "a[+]b". Brackets are not in the list, so one pass cannot wrap the brackets
        /// added by another.
        /// </summary>
        public static string AdjustMatchPatternWithSquareBracketSurrounding(string AMatchPattern)
        {
            int LIndex;
            string result = AMatchPattern;
            for (LIndex = 1; LIndex <= "+(){}!^#|".Length; LIndex = LIndex + 1)
            {
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "+(){}!^#|"[LIndex - 1].ToString(), "[" + "+(){}!^#|"[LIndex - 1] + "]", TReplaceFlags.rfReplaceAll);
            }

            return result;
        }

        /// <summary>
        /// Does the same for * and ?, so "a*" becomes "a[*]".
        /// </summary>
        public static string AdjustMatchPatternWithSquareBracketSurroundingOfWildCards(string AMatchPattern)
        {
            int LIndex;
            string result = AMatchPattern;
            for (LIndex = 1; LIndex <= 2; LIndex = LIndex + 1)
            {
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "*?"[LIndex - 1].ToString(), "[" + "*?"[LIndex - 1] + "]", TReplaceFlags.rfReplaceAll);
            }

            return result;
        }

        /// <summary>
        /// Upper-cases the pattern, then swaps each similar-character group for a single
        /// placeholder character, and only afterwards expands every placeholder into a bracket set.
        /// Because of these two phases, characters inside an inserted bracket set are never
        /// replaced again by a later group.
        /// </summary>
        public static string AdjustMatchPatternForSimilarCharacters(string AMatchPattern)
        {
            int LIndex;
            int LIndex2;
            string LSimilarCharacters;
            string result = Borland.Vcl.Units.SysUtils.UpperCase(AMatchPattern, TLocaleOptions.loUserLocale);
            // Characters 2..14 serve as the group placeholders, so any of them already in the
            // input is stripped first, including tab, LF and CR.
            for (LIndex = 2; LIndex <= 14; LIndex = LIndex + 1)
            {
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, ((char)LIndex).ToString(), Borland.Vcl.Units.SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll);
            }

            result = Borland.Vcl.Units.SysUtils.StringReplace(result, "ÜUÙÚÛYŸÝ"[1 - 1].ToString(), "\u0001", TReplaceFlags.rfReplaceAll);
            for (LIndex = 2; LIndex <= 14; LIndex = LIndex + 1)
            {
                // Group n of SimilarCharacters uses placeholder character n + 2; a null entry is
                // skipped here.
                LSimilarCharacters = TaQueryConstantsLocalizableUnit.Units.TaQueryConstantsLocalizableUnit.SimilarCharacters[LIndex - 2];
                if (LSimilarCharacters != null)
                {
                    for (LIndex2 = 1; LIndex2 <= LSimilarCharacters.Length; LIndex2 = LIndex2 + 1)
                    {
                        result = Borland.Vcl.Units.SysUtils.StringReplace(result, LSimilarCharacters[LIndex2 - 1].ToString(), ((char)LIndex).ToString(), TReplaceFlags.rfReplaceAll);
                    }
                }
            }

            result = Borland.Vcl.Units.SysUtils.StringReplace(result, "\u0001", "[" + "ÜUÙÚÛYŸÝ" + "]", TReplaceFlags.rfReplaceAll);

            for (LIndex = 2; LIndex <= 14; LIndex = LIndex + 1)
            {
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, ((char)LIndex).ToString(), "[" + TaQueryConstantsLocalizableUnit.Units.TaQueryConstantsLocalizableUnit.SimilarCharacters[LIndex - 2] + "]", TReplaceFlags.rfReplaceAll);
            }

            return result;
        }

        /// <summary>
        /// Rounds to a whole amount, sending exact halves down: 2.5 doubled is the whole number 5,
        /// so Floor gives 2. Other amounts are rounded normally: 2.3 becomes 2 and 2.7 becomes 3.
        /// With AAlsoInWrongDirection, every amount goes to Floor, so 2.7 becomes 2. On an
        /// exception the input is returned unchanged.
        /// </summary>
        public static Currency RoundAmountToNearestWholeAmountVariant1(Currency AAmount, bool AAlsoInWrongDirection = false)
        {
            Currency result;

            try
            {
                if ((AAlsoInWrongDirection == true) || (AAmount * (Currency)2 == (Currency)Borland.Vcl.Units.Math.Floor((double)(AAmount * (Currency)2))))
                {
                    result = (Currency)Borland.Vcl.Units.Math.Floor((double)AAmount);
                }
                else
                {
                    result = (Currency)Currency.op_Round(AAmount);
                }
            }
            catch (Exception E)
            {
                result = AAmount;
                // Swallowed
            }
            return result;
        }

        /// <summary>
        /// Mirror of Variant1 that sends halves up: 2.5 becomes 3, and with AAlsoInWrongDirection
        /// 2.1 becomes 3.
        /// </summary>
        public static Currency RoundAmountToNearestWholeAmountVariant2(Currency AAmount, bool AAlsoInWrongDirection = false)
        {
            Currency result;

            try
            {
                if ((AAlsoInWrongDirection == true) || (AAmount * (Currency)2 == (Currency)Borland.Vcl.Units.Math.Floor((double)(AAmount * (Currency)2))))
                {
                    result = (Currency)Borland.Vcl.Units.Math.Ceil((double)AAmount);
                }
                else
                {
                    result = (Currency)Currency.op_Round(AAmount);
                }
            }
            catch (Exception E)
            {
                result = AAmount;
                // Swallowed
            }

            return result;
        }

        /// <summary>
        /// Scales by 100, rounds with the whole-amount routine and scales back: 1.235 becomes
        /// 123.5, a half, which Floor turns into 123, giving 1.23.
        /// </summary>
        public static Currency RoundAmountToNearestHundredthVariant1(Currency AAmount, bool AAlsoInWrongDirection = false)
        {
            Currency result;

            try
            {
                result = (RoundAmountToNearestWholeAmountVariant1(AAmount * (Currency)100, false) / (Currency)100);
            }
            catch (Exception E)
            {
                result = AAmount;
                // Swallowed
            }

            return result;
        }

        /// <summary>
        /// The same scaling through Variant2: 1.235 goes to Ceil and becomes 1.24.
        /// </summary>
        public static Currency RoundAmountToNearestHundredthVariant2(Currency AAmount, bool AAlsoInWrongDirection = false)
        {
            Currency result;

            try
            {
                result = (RoundAmountToNearestWholeAmountVariant2(AAmount * (Currency)100, false) / (Currency)100);
            }
            catch (Exception E)
            {
                result = AAmount;
                // Swallowed
            }
            return result;
        }

        public static void SwapValues(ref Currency AValue1, ref Currency AValue2)
        {
            Currency LTemp;
            LTemp = AValue1;
            AValue1 = AValue2;
            AValue2 = LTemp;
        }

        /// <summary>
        /// The text is trimmed first, so leading and trailing blank lines are dropped. Spaces are
        /// then inserted after every CRLF: "a\r\nb" with size 2 becomes "a\r\n  b", with the first
        /// line indented only when asked.
        /// </summary>
        public static string IndentString(string AText, bool AIndentFirstLine = false, int AIndentationSize = 2)
        {
            string result = Borland.Vcl.Units.SysUtils.Trim(AText);
            if (result != Borland.Vcl.Units.SysUtils.EmptyStr)
            {
                if (AIndentFirstLine == true)
                {
                    result = Borland.Delphi.Units.System.StringOfChar(' ', AIndentationSize) + result;
                }

                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "\r\n", "\r\n" + Borland.Delphi.Units.System.StringOfChar(' ', AIndentationSize), TReplaceFlags.rfReplaceAll);
                if (result.EndsWith("\r\n" + Borland.Delphi.Units.System.StringOfChar(' ', AIndentationSize), StringComparison.Ordinal))
                {
                    result = result.Substring(0, (result.Length - (AIndentationSize + 1 - 1)));
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the 1-based position of the last occurrence, or 0 when there is none or either
        /// argument is empty. After each match it cuts the text just past the match's first
        /// character, so overlapping matches are found. Example: "ab" in "abab" is found at 1, then
        /// at 2 in "bab" with offset 1, giving 3.
        /// </summary>
        internal static int AnsiLastPos(string ASubstring, string AString)
        {
            int LOffset;
            int LOffsetOfLastSubstring;
            int LPositionOfLastSubstring;
            int LPos;
            string LRemainingString;
            LOffset = 0;
            LOffsetOfLastSubstring = 0;
            LPositionOfLastSubstring = 0;
            LRemainingString = AString;
            if (string.IsNullOrEmpty(ASubstring) || string.IsNullOrEmpty(LRemainingString))
            {
                LPos = 0;
            }
            else
            {
                LPos = (LRemainingString.IndexOf(ASubstring, StringComparison.Ordinal) + 1);
            }

            if (LPos != 0)
            {
                do
                {
                    LPositionOfLastSubstring = LPos;
                    LOffsetOfLastSubstring = LOffset;
                    LRemainingString = LRemainingString.Substring(LPos, LRemainingString.Length - LPos);
                    LOffset = LOffset + LPos;
                    LPos = (LRemainingString.IndexOf(ASubstring, StringComparison.Ordinal) + 1);
                }
                while (!(LPos == 0));
            }

            LPos = LPositionOfLastSubstring + LOffsetOfLastSubstring;

            return LPos;
        }

        /// <summary>
        /// Uses the 1-based position from AnsiLastPos. Replacing "-" in "a-b-c" finds position 4
        /// and keeps "a-b" before and "c" after, giving "a-b+c".
        /// </summary>
        public static string StringReplaceLast(string AString, string AOldPattern, string ANewPattern)
        {
            int LPosition = AnsiLastPos(AOldPattern, AString);
            string result;
            if (LPosition == 0)
            {
                result = AString;
            }
            else
            {
                result = AString.Substring(1 - 1, LPosition - 1 - (1 - 1)) + ANewPattern + AString.Substring(LPosition + AOldPattern.Length - 1, AString.Length - AOldPattern.Length - LPosition + 1);
            }

            return result;
        }

        /// <summary>
        /// Returns 1, 0 or -1 in the style of a sort comparer; dates are compared as full TDateTime
        /// values, time part included.
        /// </summary>
        public static int CompareDates([TDate] TDateTime ADate1, [TDate] TDateTime ADate2)
        {
            int result;
            if (ADate1 > ADate2)
            {
                result = 1;
            }
            else if (ADate1 == ADate2)
            {
                result = 0;
            }
            else
            {
                result = -1;
            }

            return result;
        }

        public static int CompareIntegers(int AInteger1, int AInteger2)
        {
            int result;
            if (AInteger1 > AInteger2)
            {
                result = 1;
            }
            else if (AInteger1 == AInteger2)
            {
                result = 0;
            }
            else
            {
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// Looks for the first delimiter in the whole string, not the first one after APosition. It
        /// returns the text from APosition up to that delimiter only when the delimiter lies to the
        /// right. Example: "abc,def" at position 1 gives "abc"; at position 5 the delimiter at 4 is
        /// not to the right, so the result is empty.
        /// </summary>
        private static string ExtractWordBeforeDelimiter(int APosition, string AStringWithWords, string aWordDelimiter)
        {
            string result;
            int LDelimiterPosition = AStringWithWords.IndexOf(aWordDelimiter, StringComparison.Ordinal) + 1;

            if (LDelimiterPosition > APosition)
            {
                result = AStringWithWords.Substring(APosition - 1, Math.Min(LDelimiterPosition - APosition, AStringWithWords.Length - APosition + 1));
            }
            else
            {
                result = Borland.Vcl.Units.SysUtils.EmptyStr;
            }

            return result;
        }

        /// <summary>
        /// When the string starts with the delimiter, positions below 2 give an empty result. For
        /// other positions the first delimiter sits at position 1, so the helper also returns empty
        /// for any position of 1 or more.
        /// </summary>
        public static string ExtractWordLeft(int APosition, string AStringWithWords, string aWordDelimiter)
        {
            string result;

            if (AStringWithWords.Substring(0, Math.Min(1, AStringWithWords.Length)) != aWordDelimiter)
            {
                result = ExtractWordBeforeDelimiter(APosition, AStringWithWords, aWordDelimiter);
            }
            else if (APosition < 2)
            {
                result = Borland.Vcl.Units.SysUtils.EmptyStr;
            }
            else
            {
                result = ExtractWordBeforeDelimiter(APosition, AStringWithWords, aWordDelimiter);
            }

            return result;
        }

        /// <summary>
        /// This checks that a known date, 31 Dec 2005, formatted in the current short date format
        /// is accepted again by TDateRules. The TCyveviaDate is freed even if parsing raises.
        /// </summary>
        public static bool ShortDateFormatCanBeInterpreted()
        {
            bool result = false;
            var LCyveviaDate = new CYVEVIADateUnit.TCyveviaDate();

            // No catch: an exception from GetDate reaches the caller after the object is freed.
            try
            {
                if (CYVEVIADateUnit.TDateRules.GetInstance().GetDate(LCyveviaDate, Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.EncodeDate(2005, 12, 31)), "") == true)
                {
                    result = true;
                }
            }
            finally
            {
                LCyveviaDate.Free();
            }

            return result;
        }
    }
}
