/*
 * Counts occurrences of a character, finds a substring from a given start offset, and rewrites the
 * words "och", "eller" and "inte" in search text into "and", "or" and "not". The rewrite chains
 * three private helpers. PosBasic finds the next whole-word hit, IsLiteral classifies it by
 * counting positions before it, and PosReplace swaps each hit for a same-length marker and later
 * resolves the markers. The remaining members forward to Borland.Delphi.TObjectHelper, and the
 * static constructor runs the AuditBasicUnit.Units.AuditBasicUnit class constructor.
 */
namespace AuditBasicUnit
{
    using Borland.Delphi;
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    [Borland.Delphi.TUnitName("AuditBasicUnit")]
    public partial class TStrUtils
    {
        /// <summary>
        /// Walks positions 1 through the string's length in the style of a Delphi for loop and
        /// counts exact, case-sensitive matches; for example, "a,b,c" with ',' gives 2.
        /// </summary>
        public static int CharCount([System.Runtime.InteropServices.In] string FindInString, [System.Runtime.InteropServices.In] char CharToFind)
        {
            int iFirst;
            int iLast;
            int iResult = 0;
            int iStep = 1;
            // A null or empty string gives a length of 0, so the loop is skipped and 0 is
            // returned.
            iFirst = FindInString?.Length ?? 0;
            iLast = iStep;
            if (iFirst >= iLast)
            {
                iFirst++;
                do
                {
                    // The loop counter is 1-based, so one is subtracted to index the 0-based .NET
                    // string.
                    if (FindInString[iLast - 1] == CharToFind) iResult++;
                    iLast += iStep;
                } while (iLast != iFirst);
            }
            return iResult;
        }

        /// <summary>
        /// Returns true and a 1-based Position within S when SearchStr is found at or after Start;
        /// on a miss, Position is set to whatever Pos returned (0) and the result is false.
        /// </summary>
        public static bool StrWithin([System.Runtime.InteropServices.In] string S, [System.Runtime.InteropServices.In] string SearchStr, int Start, ref int Position)
        {
            var sString = S;
            // sString is altered only when Start is above 1, so a Start of 0 or 1 searches all of
            // S.
            if (Start > 1) Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref sString, 1, Start - 1);
            Position = Borland.Delphi.Units.System.Pos(SearchStr, sString);
            if (Position > 0)
            {
                // Shifts the Pos result by Start - 1 to report it relative to S; for example,
                // Start 4 and a Pos result of 2 give Position 5.
                Position += Start - 1;
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Counts the positions from 1 up to APosition for which the comparison against a double
        /// quote returns 0, and reports whether that count is even.
        /// </summary>
        private static bool FTransformOurLogicalOperatorsToSql_IsLiteral([System.Runtime.InteropServices.In] string AString, int APosition)
        {
            int iFirst;
            int iLast;
            int iResult = 0;
            int iStep = 1;
            // PosReplace passes iPo - 1, so the count stops at the delimiter just before the word,
            // and that delimiter is included.
            iFirst = Math.Min(APosition, AString?.Length ?? 0);
            iLast = iStep;
            if (iFirst >= iLast)
            {
                iFirst++;
                do
                {                
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(AString, iLast, 1), "\"") == 0) iResult++;
                    iLast += iStep;
                } while (iLast != iFirst);
            }
            return iResult % 2 == 0;
        }

        /// <summary>
        /// Case-insensitive search for ASubstring bounded on each side by a space or a double
        /// quote. A word at the very start or end of the string, with no delimiter on that side, is
        /// not found.
        /// </summary>
        private static int FTransformOurLogicalOperatorsToSql_PosBasic([System.Runtime.InteropServices.In] string ASubstring, [System.Runtime.InteropServices.In] string AString)
        {
            int iResult;
            var sASubstring = Borland.Vcl.Units.SysUtils.AnsiUpperCase(ASubstring);
            var sAString = Borland.Vcl.Units.SysUtils.AnsiUpperCase(AString);
            // The four delimiter pairs are tried in this order, and only the first pair that
            // matches anywhere is used, even if another pair occurs earlier in the string.
            iResult = Borland.Vcl.Units.SysUtils.AnsiPos(" " + sASubstring + " ", sAString);
            if (iResult == 0) iResult = Borland.Vcl.Units.SysUtils.AnsiPos(" " + sASubstring + "\"", sAString);
            if (iResult == 0) iResult = Borland.Vcl.Units.SysUtils.AnsiPos("\"" + sASubstring + " ", sAString);
            if (iResult == 0) iResult = Borland.Vcl.Units.SysUtils.AnsiPos("\"" + sASubstring + "\"", sAString);
            // AnsiPos points at the leading delimiter, so adding one points at the word itself;
            // for example, "a och b" finds " OCH " at 2 and returns 3.
            if (iResult != 0) iResult++;
            return iResult;
        }

        /// <summary>
        /// Returns AMainString with each whole-word AStringToReplace for which IsLiteral is true
        /// changed to AStringToReplaceTo, while all other hits keep their original text.
        /// </summary>
        private static string FTransformOurLogicalOperatorsToSql_PosReplace([System.Runtime.InteropServices.In] string AMainString, [System.Runtime.InteropServices.In] string AStringToReplace, [System.Runtime.InteropServices.In] string ASubstitute_ShallBeReplaced, [System.Runtime.InteropServices.In] string ASubstitute_ShallNotBeReplaced, [System.Runtime.InteropServices.In] string AStringToReplaceTo)
        {
            int iPo;
            string sResult = AMainString;
            iPo = FTransformOurLogicalOperatorsToSql_PosBasic(AStringToReplace, sResult);
            // Each hit's first character becomes a marker, so the word no longer matches there and
            // the loop ends once no unmarked hit remains.
            if (iPo != 0) do
                {
                    string sTemp;
                    if (FTransformOurLogicalOperatorsToSql_IsLiteral(sResult, iPo - 1)) sTemp = ASubstitute_ShallBeReplaced;
                    else sTemp = ASubstitute_ShallNotBeReplaced;
                    sResult = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(sResult, 1, iPo - 1) + sTemp + Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(sResult, iPo + (AStringToReplace?.Length ?? 0), sResult?.Length ?? 0);
                    iPo = FTransformOurLogicalOperatorsToSql_PosBasic(AStringToReplace, sResult);
                } while (iPo != 0);
            // Second pass: puts back the original text wherever the second marker (the one used
            // when IsLiteral is false) was written.
            iPo = Borland.Vcl.Units.SysUtils.AnsiPos(ASubstitute_ShallNotBeReplaced, sResult);
            if (iPo != 0) do
                {
                    // Both markers are exactly as long as the word they replace, so iPo in sResult
                    // also indexes the same word in the untouched AMainString, with its original
                    // letter case.
                    sResult = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(sResult, 1, iPo - 1) + Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(AMainString, iPo, ASubstitute_ShallNotBeReplaced?.Length ?? 0) + Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(sResult, iPo + (ASubstitute_ShallNotBeReplaced?.Length ?? 0), sResult?.Length ?? 0);
                    iPo = Borland.Vcl.Units.SysUtils.AnsiPos(ASubstitute_ShallNotBeReplaced, sResult);
                } while (iPo != 0);
            // Only the first marker remains here; every occurrence becomes the replacement word,
            // so the original case is lost (for example, "OCH" becomes "and").
            sResult = Borland.Vcl.Units.SysUtils.StringReplace(sResult, ASubstitute_ShallBeReplaced, AStringToReplaceTo, Borland.Vcl.TReplaceFlags.rfReplaceAll);
            return sResult;
        }

        /// <summary>
        /// The input is trimmed first, and an empty result after trimming passes through unchanged.
        /// </summary>
        public static string TransformOurLogicalOperatorsToSql([System.Runtime.InteropServices.In] string ASearchText)
        {
            string sTemp = Borland.Vcl.Units.SysUtils.Trim(ASearchText);
            sTemp = FTransformOurLogicalOperatorsToSql_PosReplace(sTemp, "och", "\u0001ch", "\u0002ch", "and");
            sTemp = FTransformOurLogicalOperatorsToSql_PosReplace(sTemp, "eller", "\u0001ller", "\u0002ller", "or");
            sTemp = FTransformOurLogicalOperatorsToSql_PosReplace(sTemp, "inte", "\u0001nte", "\u0002nte", "not");
            return sTemp;
        }

        public void Free() => Borland.Delphi.TObjectHelper.Free(this);

        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => Borland.Delphi.TObjectHelper.ClassType(this);

        [Borland.Delphi.TMethod(4u)]
        public static string ClassName(po Self) => Borland.Delphi.TObjectHelper.ClassName(Self);

        [Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(po Self, [System.Runtime.InteropServices.In] string Name) => Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);

        [Borland.Delphi.TMethod(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(po Self) => Borland.Delphi.TObjectHelper.ClassParent(Self);

        [Borland.Delphi.TMethod(4u)]
        public static Type ClassInfo(po Self) => Borland.Delphi.TObjectHelper.ClassInfo(Self);

        [Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(po Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);

        [Borland.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(po Self, [System.Runtime.InteropServices.In] string AName) => Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);

        [Borland.Delphi.TMethod(4u)]
        public static string MethodName(po Self, System.Reflection.MemberInfo ACode) => Borland.Delphi.TObjectHelper.MethodName(Self, ACode);

        public object FieldAddress([System.Runtime.InteropServices.In] string AName) => Borland.Delphi.TObjectHelper.FieldAddress(this, AName);

        public void Dispatch(ref object Message) => Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);

        static TStrUtils() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
    }    
}
