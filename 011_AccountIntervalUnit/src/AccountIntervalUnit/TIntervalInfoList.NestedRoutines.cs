/*
 * Parses the text form of account intervals and supplies the helpers that Exclude uses to split
 * ranges. PopNextInterval cuts one comma-separated piece off the text. PopNextIntervalInfo reads
 * an optional sign into a kind and passes the rest to PopNextGroupInterval for a parenthesised
 * group, or to PopNextSimpleInterval for a single account or a range. Both of those tokenize with
 * PopNextChars. Every syntax error is thrown as an exception built from a resource string.
 */
namespace AccountIntervalUnit
{
    using System;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public partial class TIntervalInfoList
    {
        /// <summary>
        /// Passed by reference through Exclude's helpers. ResultList collects the parts cut out of
        /// the list and stays null until the first one. NewItems queues the leftover parts that
        /// Exclude adds back after its loop.
        /// </summary>
        private struct TExcludeContext
        {
            public TIntervalInfoList ResultList;
            public TObjectList NewItems;
        }

        /// <summary>
        /// The result list is created on the first cut part, so Exclude returns null when nothing
        /// overlapped. Going through AddInterval lets adjacent cut parts of equal kind merge as
        /// they arrive.
        /// </summary>
        private void CreateTheExcludeIntervals(ref TExcludeContext aNewInfo, String Start, String Stop, TIntervalInfoKind Kind)
        {
            if (aNewInfo.ResultList == null)
            {
                aNewInfo.ResultList = new TIntervalInfoList();
            }

            aNewInfo.ResultList.AddInterval(CreateInterval(Start, Stop, Kind));
        }

        /// <summary>
        /// Leftover parts are only queued here, because adding them at once would shift Count and
        /// the indexes while Exclude is still walking the list.
        /// </summary>
        private void CreateTheExcludePotIntervals(ref TExcludeContext aNewInfo, String Start, String Stop, TIntervalInfoKind Kind)
        {
            aNewInfo.NewItems.Add(CreateInterval(Start, Stop, Kind));
        }

        private static String PopNextInterval(ref String aStr)
        {
            String result = "";
            int P = 0;
            // Pos is 1-based and returns 0 when there is no comma. For "1000-1999,2000", P = 10,
            // the result is "1000-1999" and aStr becomes "2000". Without a comma the whole rest is
            // returned and aStr empties, which ends Parse's loop.
            P = Borland.Delphi.Units.System.Pos(",", aStr);
            if (P != 0)
            {
                result = aStr.Substring(0, P - 1);
                aStr = aStr.Remove(0, P);
            }
            else
            {
                result = aStr;
                aStr = SysUtils.EmptyStr;
            }

            return result;
        }

        /// <summary>
        /// Returns the text before the first '(', ')', ',' or '-' and leaves that delimiter at the
        /// front of aStr. AllNumerics reports whether every character before it was a decimal
        /// digit. Example: "1000-1999" returns "1000", leaves "-1999" and sets AllNumerics to true.
        /// With no delimiter the whole string is returned and aStr becomes empty.
        /// </summary>
        private static String PopNextChars(ref String aStr, ref Boolean AllNumerics)
        {
            String result = "";
            int I = 0;
            AllNumerics = true;
            for (I = 1; I <= aStr.Length; I++)
            {
                Char C = aStr[I - 1];
                // The first range test matches '(' and ')', and the second matches ',' and '-'.
                // Only the I - 1 characters before the delimiter are removed, so the delimiter
                // stays for the caller to inspect.
                if (((C >= '(') && (C < Convert.ToChar(42))))
                {
                    result = aStr.Substring(0, I - 1);
                    aStr = aStr.Remove(0, I - 1);
                    return result;
                }
                else
                {
                    if (((C >= Convert.ToChar(44)) && (C < Convert.ToChar(46))))
                    {
                        result = aStr.Substring(0, I - 1);
                        aStr = aStr.Remove(0, I - 1);
                        return result;
                    }
                    else if (AllNumerics && !((C >= '0' && C < Convert.ToChar(58))))
                    {
                        AllNumerics = false;
                    }
                }
            }

            result = aStr;
            aStr = SysUtils.EmptyStr;
            return result;
        }

        /// <summary>
        /// aStr is the group text after '(' and any sign, for example "ABC)". The name is read up
        /// to a delimiter, and the rest must be exactly ")". "ABC" with no closing parenthesis
        /// fails as missing parenthesis, "AB)C" fails as wrong characters, and ")" alone fails as a
        /// bad group.
        /// </summary>
        private static TGroupIntervalInfo PopNextGroupInterval(TIntervalInfoList Self, String aStr, TIntervalInfoKind aKind)
        {
            TGroupIntervalInfo result = default(TGroupIntervalInfo);
            String Str1 = "";
            Boolean AllNumerics = false;
            Str1 = PopNextChars(ref aStr, ref AllNumerics);
            if (aStr.Length == 0)
            {
                throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(CyveviaFinanceStrings.Units.CyveviaFinanceStrings), "CyveviaFinanceStrings:IntervalErrMissingParanthesis"));
            }
            else if (!((aStr[0] == ')' && aStr.Length == 1)))
            {
                throw new System.Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(CyveviaFinanceStrings.Units.CyveviaFinanceStrings), "CyveviaFinanceStrings:IntervalErrWrongCharacters"), new object[] { aStr }));
            }
            if (Str1.Length == 0)
            {
                throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(CyveviaFinanceStrings.Units.CyveviaFinanceStrings), "CyveviaFinanceStrings:IntervalErrBadGroupInterval"));
            }
            result = Self.CreateGroupInterval(Str1, aKind);
            return result;
        }

        /// <summary>
        /// Accepts "A" or "A-B". For "1000-1999", Str1 is "1000", the '-' is dropped and Str2 is
        /// "1999". The digit checks run only in the range form, and a single account becomes the
        /// range A-A. "100-99" fails the length test, and "200-100" fails the ordinal order test.
        /// </summary>
        private static TIntervalInfo PopNextSimpleInterval(TIntervalInfoList Self, String aStr, TIntervalInfoKind aKind)
        {
            TIntervalInfo result = default(TIntervalInfo);
            String Str1 = "";
            String Str2 = "";
            Boolean AllNumerics = false;
            Str1 = PopNextChars(ref aStr, ref AllNumerics);
            if (aStr.Length > 0)
            {
                if (aStr[0] != '-')
                {
                    throw new System.Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(CyveviaFinanceStrings.Units.CyveviaFinanceStrings), "CyveviaFinanceStrings:IntervalErrWrongCharacters"), new object[] { aStr[0] }));
                }
                if (!AllNumerics)
                {
                    throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(CyveviaFinanceStrings.Units.CyveviaFinanceStrings), "CyveviaFinanceStrings:IntervalErrNonNumeric"));
                }
                aStr = aStr.Remove(0, 1);
                Str2 = PopNextChars(ref aStr, ref AllNumerics);
                // Nothing may follow the stop, so a second '-' or a parenthesis is rejected here.
                if (aStr.Length > 0)
                {
                    throw new System.Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(CyveviaFinanceStrings.Units.CyveviaFinanceStrings), "CyveviaFinanceStrings:IntervalErrWrongCharacters"), new object[] { aStr[0] }));
                }
                if (!AllNumerics)
                {
                    throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(CyveviaFinanceStrings.Units.CyveviaFinanceStrings), "CyveviaFinanceStrings:IntervalErrNonNumeric"));
                }
            }
            else
            {
                Str2 = Str1;
            }
            if (Str1.Length != Str2.Length)
            {
                throw new System.Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(CyveviaFinanceStrings.Units.CyveviaFinanceStrings), "CyveviaFinanceStrings:IntervalErrSameLength"), new object[] { Str1, Str2 }));
            }
            if (SysUtils.CompareStr(Str1, Str2) > 0)
            {
                throw new System.Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(CyveviaFinanceStrings.Units.CyveviaFinanceStrings), "CyveviaFinanceStrings:IntervalErrStopBeforeStart"), new object[] { Str1, Str2 }));
            }
            result = Self.CreateInterval(Str1, Str2, aKind);
            return result;
        }

        /// <summary>
        /// A leading '(' selects the group form, and anything else selects the account or range
        /// form. In both forms a '+' or '-' right after sets the positive or negative kind and is
        /// removed. "(+ABC)" gives a positive group, "-1000-1999" a negative range and "1000" the
        /// normal range 1000-1000. An empty piece, such as the one between two adjacent commas,
        /// raises the no-account error.
        /// </summary>
        private static TCustomIntervalInfo PopNextIntervalInfo(TIntervalInfoList Self, String aStr)
        {
            TCustomIntervalInfo result = default(TCustomIntervalInfo);
            TIntervalInfoKind Kind = TIntervalInfoKind.iikNormal;
            result = null;
            if (aStr.Length > 0)
            {
                if (aStr[0] == '(')
                {
                    aStr = aStr.Remove(0, 1);
                    if (aStr.Length == 0)
                    {
                        throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(CyveviaFinanceStrings.Units.CyveviaFinanceStrings), "CyveviaFinanceStrings:IntervalErrBadGroupInterval"));
                    }
                    switch (aStr[0])
                    {
                        case '+':
                            aStr = aStr.Remove(0, 1);
                            Kind = TIntervalInfoKind.iikPositiv;
                            break;

                        case '-':
                            aStr = aStr.Remove(0, 1);
                            Kind = TIntervalInfoKind.iikNegativ;
                            break;

                        default:
                            Kind = TIntervalInfoKind.iikNormal;
                            break;
                    }
                    result = PopNextGroupInterval(Self, aStr, Kind);
                }
                else
                {
                    switch (aStr[0])
                    {
                        case '+':
                            aStr = aStr.Remove(0, 1);
                            Kind = TIntervalInfoKind.iikPositiv;
                            break;

                        case '-':
                            aStr = aStr.Remove(0, 1);
                            Kind = TIntervalInfoKind.iikNegativ;
                            break;

                        default:
                            Kind = TIntervalInfoKind.iikNormal;
                            break;
                    }
                    result = PopNextSimpleInterval(Self, aStr, Kind);
                }
            }
            else
            {
                throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(CyveviaFinanceStrings.Units.CyveviaFinanceStrings), "CyveviaFinanceStrings:IntervalErrNoAccountDefined"));
            }

            return result;
        }
    }
}
