/*
 * Helpers of the SIE reader that turn one raw line into tokens and then check or convert their
 * values. TokenizeLine rewrites the line into line-break-separated tokens, using the control
 * characters 1, 2 and 3 as temporary markers for escaped quotes, spaces inside quotes and empty
 * quoted pairs. RemoveEmptyTokens then drops blank entries from FTokenList and turns the
 * empty-pair marker into a real empty token. ExtractObjectList moves the tokens between the "{"
 * and "}" tokens into FObjectList, and PadTokenList fills in missing parameters. The remaining
 * routines validate years and yyyymm periods, parse amounts, and show the code page dialog while
 * the wait form is hidden.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using SysUtils = Borland.Vcl.Units.SysUtils;
using StrUtils = Borland.Vcl.Units.StrUtils;
using Forms = Borland.Vcl.Units.Forms;
using DelphiSystem = Borland.Delphi.Units.System;

namespace SieReaderPart2Unit
{
    public partial class TSieReader2 : IDisposable
    {
        /// <summary>
        /// Works like the 1-based Delphi Copy: Index 1 is the first character, and Count is cut to
        /// what remains, so ("abc", 2, 10) gives "bc". A null string, an Index past the end or a
        /// Count of zero or less gives an empty string.
        /// </summary>
        private static String CopySubstring(String S, Int32 Index, Int32 Count)
        {
            if (S == null)
            {
                return String.Empty;
            }
            if (Index < 1)
            {
                Index = 1;
            }
            if (Index > S.Length || Count <= 0)
            {
                return String.Empty;
            }
            return S.Substring(Index - 1, Math.Min(Count, S.Length - Index + 1));
        }

        /// <summary>
        /// The dialog is stored in the unit-level SieCodePageConversionForm variable and is freed
        /// in the finally block even if ShowModal raises. The help button is requested only when
        /// FShowHelpButton is set and a help topic id exists.
        /// </summary>
        private static Int32 ShowCodePageConversionForm([In] TSieReader2 Self)
        {
            String helpTopicId = Self.FHelpTopicIdForCodePageConversionForm;
            SieCodePageConversionFormUnit.Units.SieCodePageConversionFormUnit.SieCodePageConversionForm = new SieCodePageConversionFormUnit.TSieCodePageConversionForm(null, helpTopicId, Self.FShowHelpButton && !String.IsNullOrEmpty(Self.FHelpTopicIdForCodePageConversionForm), Self.FUse16ColorIcons, SieCodePageConversionFormUnit.TSieCodePageConversionForm.CreateMarker.Default);
            // The wait form is hidden, and pending messages are processed so the hide is painted
            // before the modal dialog opens. The wait form is shown and refreshed again once the
            // dialog has closed.
            if (Self.FSieWaitForm != null)
            {
                Self.FSieWaitForm.Hide();
                Forms.Application.ProcessMessages();
            }
            Int32 modalResult;
            try
            {
                modalResult = SieCodePageConversionFormUnit.Units.SieCodePageConversionFormUnit.SieCodePageConversionForm.ShowModal();
            }
            finally
            {
                SieCodePageConversionFormUnit.Units.SieCodePageConversionFormUnit.SieCodePageConversionForm.Free();
            }
            if (Self.FSieWaitForm != null)
            {
                SieWaitFormUnit.TSieWaitForm waitForm = Self.FSieWaitForm;
                waitForm.Show();
                waitForm.Refresh();
            }
            // This is the dialog's modal result, which the caller interprets.
            return modalResult;
        }

        /// <summary>
        /// A setting that starts and ends with "x" (StartsText and EndsText ignore case) switches
        /// off the numeric-only rule and sets a length range. For other values only the flag is
        /// written, and the min and max lengths are left as they were.
        /// </summary>
        private static void InitializeAllowedSpecialAccountNumbers([In] TSieReader2 Self)
        {
            Self.FAllowedSpecialAccountNumbersAreRestrictedToNumericalValues = !(StrUtils.StartsText("x", Self.FAllowedSpecialAccountNumbers) && StrUtils.EndsText("x", Self.FAllowedSpecialAccountNumbers));
            if (!Self.FAllowedSpecialAccountNumbersAreRestrictedToNumericalValues)
            {
                Int32 separatorPos = DelphiSystem.Pos("~", Self.FAllowedSpecialAccountNumbers);
                String allowed = Self.FAllowedSpecialAccountNumbers;
                // Without "~", the whole pattern length is both minimum and maximum, so "xxxx"
                // gives 4 to 4.
                if (separatorPos == 0)
                {
                    Self.FAllowedSpecialAccountNumbersMinLength = ((allowed != null) ? allowed.Length : 0);
                    Self.FAllowedSpecialAccountNumbersMaxLength = Self.FAllowedSpecialAccountNumbersMinLength;
                }
                else
                {
                    // With "~", the characters before and after it give the two bounds.
                    // "xxxx~xxxxxx" has "~" at 5, so min is 4 and max is 11 - 5 = 6. "xxxxxx~xxxx"
                    // gives 6 and 4, which the swap below turns into 4 and 6.
                    Self.FAllowedSpecialAccountNumbersMinLength = checked(separatorPos - 1);
                    Self.FAllowedSpecialAccountNumbersMaxLength = checked(((allowed != null) ? allowed.Length : 0) - separatorPos);
                    if (Self.FAllowedSpecialAccountNumbersMinLength > Self.FAllowedSpecialAccountNumbersMaxLength)
                    {
                        Int32 swap = Self.FAllowedSpecialAccountNumbersMinLength;
                        Self.FAllowedSpecialAccountNumbersMinLength = Self.FAllowedSpecialAccountNumbersMaxLength;
                        Self.FAllowedSpecialAccountNumbersMaxLength = swap;
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites ALine in place into tokens separated by CRLF, keeping quoted text, including
        /// its spaces, as one token. Returns false only for brace errors, after adding a message.
        /// An unclosed quote is reported, but the method still returns true.
        /// </summary>
        private static Boolean TokenizeLine([In] TSieReader2 Self, ref String ALine)
        {
            String tokenized = default(String);
            // Tabs and any existing characters 1 to 3 become spaces, so those three characters are
            // free to act as private markers later in this method.
            ALine = SysUtils.StringReplace(ALine, "\t", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            ALine = SysUtils.StringReplace(ALine, "\u0001", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            ALine = SysUtils.StringReplace(ALine, "\u0002", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            ALine = SysUtils.StringReplace(ALine, "\u0003", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            // Each escaped quote \" becomes marker 1, so it no longer counts as a quote. It is
            // restored to a plain quote near the end.
            ALine = SysUtils.StringReplace(ALine, "\\\"", "\u0001", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            // The appended space and quote make sure Pos finds a match even if the line has none.
            // The label is then the text from position 2 up to the first space or quote, so
            // "#TRANS {..." gives Min(7, ...) - 2 = 5 characters, "TRANS".
            Int32 spacePos = DelphiSystem.Pos(" ", ALine + " ");
            Int32 quotePos = DelphiSystem.Pos("\"", ALine + "\"");
            String recordLabel = CopySubstring(ALine, 2, Math.Max(checked(Math.Min(spacePos, quotePos) - 2), 0));
            Int32 lineLength = (ALine != null) ? ALine.Length : 0;
            Boolean insideQuotes = false;
            // The label match is case-sensitive. The extra comma check stops a label such as
            // "OIB,OUB" from matching across two entries of the list.
            if (DelphiSystem.Pos("," + recordLabel + ",", ",OIB,OUB,PBUDGET,PSALDO,TRANS,RTRANS,BTRANS,") != 0 && DelphiSystem.Pos(",", recordLabel) == 0)
            {
                Boolean leftBraceFound = false;
                Boolean rightBraceFound = false;
                Boolean leftBraceFirst = false;
                for (Int32 index = 1; index <= lineLength; index++)
                {
                    Char current = ALine[index - 1];
                    if (current == '"')
                    {
                        insideQuotes = !insideQuotes;
                    }
                    // Inside quotes, spaces become marker 2 and braces stay literal. The quote
                    // that has just opened the string is written as " \"", so a separator comes
                    // before it.
                    if (insideQuotes)
                    {
                        if (current == ' ')
                        {
                            tokenized += '\u0002';
                        }
                        else if (current == '"')
                        {
                            tokenized += " \"";
                        }
                        else
                        {
                            tokenized += current;
                        }
                    }
                    else if (current == '{')
                    {
                        // Only the first "{" and the first "}" outside quotes are padded with
                        // spaces into their own tokens. Any later braces are left out of the
                        // output.
                        if (!leftBraceFound)
                        {
                            leftBraceFound = true;
                            if (!rightBraceFound)
                            {
                                // Set only when "{" appears before any "}". A line like "} ... {"
                                // therefore has both braces but fails the order check below.
                                leftBraceFirst = true;
                            }
                            tokenized += " { ";
                        }
                    }
                    else if (current == '}')
                    {
                        if (!rightBraceFound)
                        {
                            rightBraceFound = true;
                            tokenized += " } ";
                        }
                    }
                    else if (current == '"')
                    {
                        // A closing quote is written as "\" ", so a separator follows it.
                        tokenized += "\" ";
                    }
                    else
                    {
                        tokenized += current;
                    }
                }
                // A brace without its partner is reported under the missing side: a lone "}" means
                // the "{" is missing.
                if (leftBraceFound != rightBraceFound)
                {
                    if (rightBraceFound)
                    {
                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcLeftBraceMissing, new String[] { Self.FStrCurrentLineNumber, "{", ALine });
                    }
                    else
                    {
                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcRightBraceMissing, new String[] { Self.FStrCurrentLineNumber, "}", ALine });
                    }
                    return false;
                }
                if (leftBraceFound && !leftBraceFirst)
                {
                    Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcBracesInWrongOrder, new String[] { Self.FStrCurrentLineNumber, "{", "}", ALine });
                    return false;
                }
            }
            else
            {
                // For other records, braces are ordinary characters, and only the quote and space
                // handling runs.
                for (Int32 index = 1; index <= lineLength; index++)
                {
                    Char current = ALine[index - 1];
                    if (current == '"')
                    {
                        insideQuotes = !insideQuotes;
                    }
                    if (current == ' ' & insideQuotes)
                    {
                        tokenized += '\u0002';
                    }
                    else if (current == '"')
                    {
                        if (insideQuotes)
                        {
                            tokenized += " \"";
                        }
                        else
                        {
                            tokenized += "\" ";
                        }
                    }
                    else
                    {
                        tokenized += current;
                    }
                }
            }
            // An unclosed quote is reported in one of two ways, depending on whether the line
            // contained an escaped quote \".
            if (insideQuotes)
            {
                if (DelphiSystem.Pos("\u0001", ALine) == 0)
                {
                    Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcQuoteNotClosed, new String[] { Self.FStrCurrentLineNumber, "\\\"", ALine });
                }
                else
                {
                    Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcEscapedQuoteNotClosed, new String[] { Self.FStrCurrentLineNumber, "\\\"", ALine });
                }
                // Appending the closing quote means that, for example, a line ending in a lone
                // opening quote still yields an empty-string token.
                tokenized += "\"";
            }
            // A closing quote, its separating space and the next opening quote produce three
            // spaces, which become one break here. Remaining single spaces also become breaks, and
            // the blank tokens this leaves are dropped by RemoveEmptyTokens.
            tokenized = SysUtils.StringReplace(tokenized, "   ", "\r\n", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            tokenized = SysUtils.StringReplace(tokenized, " ", "\r\n", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            // An empty quoted pair becomes marker 3, so it survives the removal of the remaining
            // quotes. Then the escaped quotes and quoted spaces are restored. For example, "A \"a
            // b\" \"\"" ends up as A, a b and the marker, plus blank entries.
            tokenized = SysUtils.StringReplace(tokenized, "\"\"", "\u0003", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            tokenized = SysUtils.StringReplace(tokenized, "\"", SysUtils.EmptyStr, Borland.Vcl.TReplaceFlags.rfReplaceAll);
            tokenized = SysUtils.StringReplace(tokenized, "\u0001", "\"", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            tokenized = SysUtils.StringReplace(tokenized, "\u0002", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            ALine = tokenized;
            return true;
        }

        /// <summary>
        /// Rebuilds FTokenList without null or empty entries. The check runs before marker 3 is
        /// stripped, so a token that was an empty quoted pair is kept as an empty string, while
        /// blanks left by extra spaces are dropped.
        /// </summary>
        private static void RemoveEmptyTokens([In] TSieReader2 Self)
        {
            Borland.Vcl.TStringList tokens = new Borland.Vcl.TStringList();
            try
            {
                for (Int32 index = 0; index <= Self.FTokenList.Count - 1; index++)
                {
                    if (!String.IsNullOrEmpty(Self.FTokenList[index]))
                    {
                        // No rfReplaceAll flag is passed, so only the first marker 3 in each token
                        // is removed.
                        tokens.Add(SysUtils.StringReplace(Self.FTokenList[index], "\u0003", SysUtils.EmptyStr, default(Borland.Vcl.TReplaceFlags)));
                    }
                }
                Self.FTokenList.Clear();
                Self.FTokenList.AddStrings(tokens);
            }
            finally
            {
                tokens.Free();
            }
        }

        /// <summary>
        /// The label is the first token without its first character, upper-cased. Object-list
        /// elements are appended to FObjectList, which this method does not clear first. Braces
        /// must already be separate "{" and "}" tokens, as TokenizeLine produces.
        /// </summary>
        private static Boolean ExtractObjectList([In] TSieReader2 Self)
        {
            Boolean result = true;
            if (Self.FTokenList.Count != 0)
            {
                String firstToken = Self.FTokenList[0];
                String recordLabel = SysUtils.UpperCase(CopySubstring(firstToken, 2, (firstToken != null) ? firstToken.Length : 0), Borland.Vcl.TLocaleOptions.loUserLocale);
                if (DelphiSystem.Pos("," + recordLabel + ",", ",OIB,OUB,PBUDGET,PSALDO,TRANS,RTRANS,BTRANS,") != 0)
                {
                    Int32 leftBraceIndex = Self.FTokenList.IndexOf("{");
                    Int32 rightBraceIndex = Self.FTokenList.IndexOf("}");
                    if ((leftBraceIndex != -1) && (rightBraceIndex != -1))
                    {
                        // With braces next to each other ("{}"), no elements are copied, but the
                        // braces are still removed below.
                        if (rightBraceIndex > checked(leftBraceIndex + 1))
                        {
                            if (recordLabel == "TRANS" || recordLabel == "RTRANS" || recordLabel == "BTRANS")
                            {
                                for (Int32 index = leftBraceIndex + 1; index <= rightBraceIndex - 1; index++)
                                {
                                    Self.FObjectList.Add(Self.FTokenList[index]);
                                }
                                // Transaction object lists must have an even number of elements.
                                // An odd last element is reported and discarded.
                                if ((Self.FObjectList.Count & 1) != 0)
                                {
                                    Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcOddNumberOfObjectListElements, new String[] { Self.FStrCurrentLineNumber, "31", Self.FTokenList.Text });
                                    Self.FObjectList.Delete(checked(Self.FObjectList.Count - 1));
                                }
                                // With FUseSpecialTreatment2 set, a four-element list whose first
                                // two elements are empty (for example from two "" pairs) keeps
                                // only its last two.
                                if (Self.FUseSpecialTreatment2 && Self.FObjectList.Count == 4 && String.IsNullOrEmpty(Self.FObjectList[0]) && String.IsNullOrEmpty(Self.FObjectList[1]))
                                {
                                    Self.FObjectList.Delete(1);
                                    Self.FObjectList.Delete(0);
                                }
                            }
                            else
                            {
                                // The other record types take at most two elements, from positions
                                // leftBraceIndex+1 and leftBraceIndex+2, and never go past the
                                // "}".
                                Int32 lastIndex = Math.Min(rightBraceIndex - 1, leftBraceIndex + 1 + 1);
                                for (Int32 index = leftBraceIndex + 1; index <= lastIndex; index++)
                                {
                                    Self.FObjectList.Add(Self.FTokenList[index]);
                                }
                                // More than two elements between the braces is reported with a
                                // record-specific code, and the partial list is cleared.
                                if (rightBraceIndex > checked(leftBraceIndex + 3))
                                {
                                    if (recordLabel == "OIB")
                                    {
                                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcObjectListTooLong, new String[] { Self.FTokenList.Text, "25" });
                                    }
                                    else if (recordLabel == "OUB")
                                    {
                                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcObjectListTooLong, new String[] { Self.FTokenList.Text, "26" });
                                    }
                                    else if (recordLabel == "PBUDGET")
                                    {
                                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcObjectListTooLong, new String[] { Self.FTokenList.Text, "29" });
                                    }
                                    else
                                    {
                                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcObjectListTooLong, new String[] { Self.FTokenList.Text, "28" });
                                    }
                                    Self.FObjectList.Clear();
                                }
                                else if (Self.FObjectList.Count == 1)
                                {
                                    Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcObjectListIncomplete, new String[] { Self.FTokenList.Text });
                                    Self.FObjectList.Clear();
                                }
                            }
                        }
                        // Deletes the braces and everything between them by removing at the same
                        // index repeatedly. For [#OIB, 0, {, 1, 2, }, 100], four tokens go from
                        // index 2, leaving [#OIB, 0, 100].
                        for (Int32 remaining = rightBraceIndex - leftBraceIndex + 1; remaining > 0; remaining--)
                        {
                            Self.FTokenList.Delete(leftBraceIndex);
                        }
                    }
                    else if (recordLabel == "OIB")
                    {
                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcObjectListMissing, new String[] { Self.FTokenList.Text });
                        result = false;
                    }
                    else if (recordLabel == "OUB")
                    {
                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcObjectListMissing, new String[] { Self.FTokenList.Text });
                        result = false;
                    }
                    else if (recordLabel == "PBUDGET")
                    {
                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcObjectListMissing, new String[] { Self.FTokenList.Text });
                    }
                    else if (recordLabel == "PSALDO")
                    {
                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcObjectListMissing, new String[] { Self.FTokenList.Text });
                    }
                    else if (recordLabel == "TRANS")
                    {
                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcObjectListMissing, new String[] { Self.FTokenList.Text });
                    }
                    else if (recordLabel == "RTRANS")
                    {
                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcObjectListMissing, new String[] { Self.FTokenList.Text });
                    }
                    else
                    {
                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smcObjectListMissing, new String[] { Self.FTokenList.Text });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Appends empty strings until the list holds the label plus AMaxParameters values, that
        /// is, AMaxParameters + 1 entries. With Count 3 and a maximum of 5, three are added, giving
        /// 6. A list that is already long enough is left unchanged.
        /// </summary>
        private static void PadTokenList([In] TSieReader2 Self, Int32 AMaxParameters)
        {
            for (Int32 remaining = AMaxParameters - Self.FTokenList.Count + 1; remaining > 0; remaining--)
            {
                Self.FTokenList.Add(SysUtils.EmptyStr);
            }
        }

        /// <summary>
        /// AdjustedYear starts as the input and keeps it when the input is already valid or cannot
        /// be parsed. If the century-adjusted value is computed but still invalid, AdjustedYear
        /// holds that value while the result is false.
        /// </summary>
        private static Boolean TryAdjustYear([In] String AYear, out String AdjustedYear)
        {
            AdjustedYear = AYear;
            Boolean result;
            if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidYear(AdjustedYear))
            {
                result = true;
            }
            else
            {
                result = false;
                // Blank values and values starting with "$" are skipped, since StrToInt would read
                // a "$" prefix as hexadecimal.
                if (!String.IsNullOrEmpty(SysUtils.Trim(AYear)) && CopySubstring(SysUtils.Trim(AYear), 1, 1) != "$")
                {
                    try
                    {
                        // A parse error, or a value outside 0..65535 caught by the checked cast,
                        // raises here. The catch below turns that into a false result.
                        UInt16 year = checked((UInt16)SysUtils.StrToInt(AYear));
                        AdjustedYear = SysUtils.IntToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.AddCenturyIfMissing(year));
                        if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidYear(AdjustedYear))
                        {
                            result = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Null or empty input gives 0. Other text has its decimal symbol adjusted and thousand
        /// separators removed before StrToCurr, and a conversion error is not caught here.
        /// </summary>
        private static Currency StrToCurrency([In] TSieReader2 Self, [In] String AValue)
        {
            Currency result;
            if (!String.IsNullOrEmpty(AValue))
            {
                result = SysUtils.StrToCurr(Self.AdjustDecimalSymbolAndDeleteThousandSeparators(AValue));
            }
            else
            {
                result = (Currency)0;
            }
            return result;
        }

        private static Boolean IsEmptyString([In] String AString)
        {
            return String.IsNullOrEmpty(AString);
        }

        /// <summary>
        /// Accepts a trimmed six-character yyyymm value without "$". Any parse or date error is
        /// caught and returns false.
        /// </summary>
        private static Boolean IsValidPeriod([In] String APeriod)
        {
            Boolean result = false;
            String period = SysUtils.Trim(APeriod);
            if (((period != null) ? period.Length : 0) == 6 && DelphiSystem.Pos("$", period) == 0)
            {
                try
                {
                    UInt16 year;
                    // The format is fixed as "yyyymm", so the four-digit branch reads positions 1
                    // to 4 and the month comes from 5 to 6. "202403" gives year 2024 and month 3.
                    if (DelphiSystem.Pos("yyyy", "yyyymm") != 0)
                    {
                        year = checked((UInt16)SysUtils.StrToInt(CopySubstring(period, DelphiSystem.Pos("yyyy", "yyyymm"), 4)));
                    }
                    else
                    {
                        year = checked((UInt16)SysUtils.StrToInt(CopySubstring(period, DelphiSystem.Pos("yy", "yyyymm"), 2)));
                        year = checked((UInt16)SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.AddCenturyIfMissing(year));
                    }
                    UInt16 month = checked((UInt16)SysUtils.StrToInt(CopySubstring(period, DelphiSystem.Pos("mm", "yyyymm"), 2)));
                    // Any format position whose character is neither y nor m must match the period
                    // literally.
                    for (Int32 index = 1; index <= 6; index++)
                    {
                        Char formatChar = "yyyymm"[index - 1];
                        if (formatChar != 'm' && formatChar != 'y' && period[index - 1] != formatChar)
                        {
                            return false;
                        }
                    }
                    // EncodeDate raises for month 0 or above 12, so "202413" fails. The year must
                    // also pass IsValidYear.
                    SysUtils.EncodeDate(year, month, 1);
                    if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidYear(SysUtils.IntToStr(year)))
                    {
                        result = true;
                    }
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike IsValidPeriod, nothing here is caught, so a malformed period or year number
        /// raises to the caller. The financial year is looked up by the model alias derived from
        /// the SIE year number.
        /// </summary>
        private static Boolean IsPeriodWithinFinancialYear([In] TSieReader2 Self, [In] String APeriod, [In] String AYearNumber)
        {
            Boolean result = false;
            String period = SysUtils.Trim(APeriod);
            SieModelPart2Unit.TFinancialYear financialYear = Self.FSieModel.FinancialYearCollection.FindFinancialYearByAlias(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.ConvertSieYearNumberToSieModelYearNumber(SysUtils.StrToInt(AYearNumber)));

            UInt16 year;
            if (DelphiSystem.Pos("yyyy", "yyyymm") != 0)
            {
                year = checked((UInt16)SysUtils.StrToInt(CopySubstring(period, DelphiSystem.Pos("yyyy", "yyyymm"), 4)));
            }
            else
            {
                year = checked((UInt16)SysUtils.StrToInt(CopySubstring(period, DelphiSystem.Pos("yy", "yyyymm"), 2)));
                year = checked((UInt16)SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.AddCenturyIfMissing(year));
            }

            UInt16 month = checked((UInt16)SysUtils.StrToInt(CopySubstring(period, DelphiSystem.Pos("mm", "yyyymm"), 2)));

            TDateTime beginDate = SysUtils.EncodeDate(year, month, 1);
            // The last day of the month is one day before the same day of the next month, so
            // "202402" spans 2024-02-01 to 2024-02-29.
            TDateTime endDate = SysUtils.IncMonth(beginDate, 1) - 1;
            // This is an overlap test, not a containment test. A month counts as inside the year
            // if any of its days falls between the year's beginning and end dates.
            if (endDate >= financialYear.BeginningDate && beginDate <= financialYear.EndDate)
            {
                result = true;
            }
            return result;
        }
    }
}
