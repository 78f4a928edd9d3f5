/*
 * Normalizes the line breaks in a string to CR LF. FindCrLf scans the text once and records which
 * break styles occur as flags. FilterCrLf then returns the text unchanged, does a single
 * replace-all for input that uses only CR or only LF, or falls back to FilterCrLfCrLfLfMix, which
 * splits on every break and rejoins the pieces with CR LF. Null or empty input yields an empty
 * string.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace MvModelUnit;

[TUnitName("MvModelUnit")]
public partial class TXml: Object
{
    public static System.String FilterCrLf(System.String S)
    {
        TCrLfSet CrLfSet;
        System.String result;
        if (!System.String.IsNullOrEmpty(S))
        {
            CrLfSet = FindCrLf(S);
            if (CrLfSet == TCrLfSet.clCrLf)
            {
                result = S;
            }
            else if (CrLfSet == TCrLfSet.clCr)
            {
                result = SysUtils.StringReplace(S, "\r", "\r\n", TReplaceFlags.rfReplaceAll);
            }
            else if (CrLfSet == TCrLfSet.clLf)
            {
                result = SysUtils.StringReplace(S, "\n", "\r\n", TReplaceFlags.rfReplaceAll);
            }
            else if (CrLfSet == TCrLfSet.clNone)
            {
                result = S;
            }
            else
            {
                // Reached for any mix of styles; for example "a\rb\r\nc" sets clCr plus clCrLf and
                // comes out as "a\r\nb\r\nc".
                result = FilterCrLfCrLfLfMix(S);
            }
        }
        else
        {
            result = "";
        }
        return result;
    }

    public TXml() {}

    /// <summary>
    /// Adds CR LF only when something has already been accumulated, so the first piece is not
    /// preceded by a break.
    /// </summary>
    private static System.String AppendLine0(System.String ResultStr, System.String NewPart)
    {
        System.String result = default(System.String);
        if (!System.String.IsNullOrEmpty(ResultStr))
        {
            result = ResultStr + "\r\n";
        }
        result += NewPart;
        return result;
    }

    /// <summary>
    /// Takes a 1-based substring with clamping. An Index below 1 becomes 1, an Index past the end
    /// or a Count of zero or less gives "", and Count is cut to what remains; for example ("abc",
    /// 2, 5) gives "bc".
    /// </summary>
    private static System.String CopyStr(System.String S, int Index, int Count)
    {
        int Len = S?.Length ?? 0;
        if (Index < 1)
        {
            Index = 1;
        }
        if ((Index > Len) || (Count <= 0))
        {
            return "";
        }
        if (Count > Len - Index + 1)
        {
            Count = Len - Index + 1;
        }
        return S.Substring(Index - 1, Count);
    }

    private static System.String FilterCrLfCrLfLfMix(System.String S)
    {
        int I, P;
        System.String result = "";
        P = 1;
        for (I = 1; I <= (S?.Length ?? 0); I++)
        {
            char c = S[I - 1];
            if (c == '\n')
            {
                result = AppendLine0(result, CopyStr(S, P, I - P));
                P = I + 1;
            }
            else if (c == '\r')
            {
                if ((I < (S?.Length ?? 0)) && (S[I+1 - 1] == '\n'))
                {
                    result = AppendLine0(result, CopyStr(S, P, I - P));
                    // Skips the LF of a CR LF pair so that the pair counts as one break.
                    I++;
                    P = I + 1;
                }
                else
                {
                    result = AppendLine0(result, CopyStr(S, P, I - P));
                    P = I + 1;
                }
            }
        }
        // Emits the text after the last break; CopyStr clamps the oversized Count.
        if (P <= (S?.Length ?? 0))
        {
            result = AppendLine0(result, CopyStr(S, P, S?.Length ?? 0));
        }
        return result;
    }

    private static TCrLfSet FindCrLf(System.String S)
    {
        int I;
        TCrLfSet result = TCrLfSet.clNone;
        for (I = 1; I <= (S?.Length ?? 0); I++)
        {
            char c = S[I - 1];
            if (c == '\n')
            {
                result |= TCrLfSet.clLf;
            }
            else if (c == '\r')
            {
                // A CR followed by LF counts as clCrLf rather than as separate clCr and clLf, and
                // its LF is skipped.
                if ((I < (S?.Length ?? 0)) && (S[I+1 - 1] == '\n'))
                {
                    result |= TCrLfSet.clCrLf;
                    I++;
                }
                else
                {
                    result |= TCrLfSet.clCr;
                }
            }
        }
        return result;
    }
}
