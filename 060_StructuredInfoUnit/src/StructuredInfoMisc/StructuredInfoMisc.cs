/*
 * Converts between the text values of structured info attributes and typed values (alignment, data
 * type, boolean, string, integer, sort type, width unit), and declares the exception types for
 * reader and expression errors. Each Parse method takes the raw text plus a caller-supplied
 * default and returns that default for any text it does not recognise, so parsing never fails.
 * Each Get...Str method does the reverse and emits exactly the text its parser accepts, so enum
 * and boolean values survive a write-then-parse round trip.
 */
namespace StructuredInfoMisc
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;

    [TUnitName("StructuredInfoMisc")]
    public partial class TStructuredInfoReaderException : Exception
    {
        /// <summary>
        /// Adds no data of its own; the three constructors forward to the standard Exception
        /// constructors.
        /// </summary>
        public TStructuredInfoReaderException()
        {
        }

        public TStructuredInfoReaderException(string message) : base(message)
        {
        }

        public TStructuredInfoReaderException(string message, Exception innerException) : base(message, innerException)
        {
        }
    } //#class TStructuredInfoReaderException

    [TUnitName("StructuredInfoMisc")]
    public partial class TStructuredInfoExpressionException : Exception
    {
        /// <summary>
        /// Same shape as the reader exception, kept as a separate type so callers can catch
        /// expression errors on their own.
        /// </summary>
        public TStructuredInfoExpressionException()
        {
        }

        public TStructuredInfoExpressionException(string message) : base(message)
        {
        }

        public TStructuredInfoExpressionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    } //#class TStructuredInfoExpressionException

    [TUnitName("StructuredInfoMisc")]
    public partial class TSiParser
    {
        /// <summary>
        /// string.Compare is case-sensitive here, so "Left" or " left" does not match and yields
        /// Def; null matches none of the literals and also yields Def.
        /// </summary>
        public static TAlignment ParseAlignment([In] string AValue, TAlignment Def)
        {
            if (string.Compare(AValue, "left") == 0)
                return TAlignment.taLeftJustify;
            else if (string.Compare(AValue, "center") == 0)
                return TAlignment.taCenter;
            else if (string.Compare(AValue, "right") == 0)
                return TAlignment.taRightJustify;
            else
                return Def;
        } //#ParseAlignment



        /// <summary>
        /// Accepts the same six literals that GetDataTypeStr writes, e.g. "e-mail" gives siEMail
        /// while "email" or "E-mail" falls back to Def.
        /// </summary>
        public static TCyveviaDataType ParseDataType([In] string AValue, TCyveviaDataType Def)
        {
            if (string.Compare(AValue, "boolean") == 0)
                return TCyveviaDataType.siBoolean;
            else if (string.Compare(AValue, "double") == 0)
                return TCyveviaDataType.siDouble;
            else if (string.Compare(AValue, "date") == 0)
                return TCyveviaDataType.siDate;
            else if (string.Compare(AValue, "string") == 0)
                return TCyveviaDataType.siString;
            else if (string.Compare(AValue, "e-mail") == 0)
                return TCyveviaDataType.siEMail;
            else if (string.Compare(AValue, "anyURI") == 0)
                return TCyveviaDataType.siAnyUri;
            else
                return Def;
        } //#ParseDataType



        /// <summary>
        /// Only the exact lowercase words count; "True", "1" or "yes" all return Def rather than a
        /// guessed value.
        /// </summary>
        public static bool ParseBoolean([In] string AValue, bool Def)
        {
            if (string.Compare(AValue, "true") == 0)
                return true;
            else if (string.Compare(AValue, "false") == 0)
                return false;
            else
                return Def;
        } //#ParseBoolean



        /// <summary>
        /// Null or empty text gives Def, but whitespace-only text is returned unchanged.
        /// </summary>
        public static string ParseString([In] string AValue, string Def)
        {
            if (!string.IsNullOrEmpty(AValue))
                return AValue;
            else
                return Def;
        } //#ParseString



        public static int ParseInt([In] string AValue, int Def)
        {
            // Starting from Def lets empty input and a failed conversion both fall through to the
            // same return.
            int Result = Def;
            if (!string.IsNullOrEmpty(AValue))
            {
                // StrToInt throws on non-numeric or out-of-range text; the exception is swallowed,
                // so "42" gives 42 while "12a" gives Def.
                try
                {
                    Result = Borland.Vcl.Units.SysUtils.StrToInt(AValue);
                } //#try
                catch (Exception)
                {
                } //#except
            } //#if

            return Result;
        } //#ParseInt



        /// <summary>
        /// Maps "key", "yes" and "no" to the three sort types; any other text, including null,
        /// returns Def.
        /// </summary>
        public static TSortType ParseSort([In] string AValue, TSortType Def)
        {
            if (string.Compare(AValue, "key") == 0)
                return TSortType.stKey;
            else if (string.Compare(AValue, "yes") == 0)
                return TSortType.stYes;
            else if (string.Compare(AValue, "no") == 0)
                return TSortType.stNo;
            else
                return Def;
        } //#ParseSort



        /// <summary>
        /// Only "percentage" and "mm" are known units; anything else returns Def.
        /// </summary>
        public static TWidthUnit ParseWidthUnit([In] string AValue, TWidthUnit Def)
        {
            if (string.Compare(AValue, "percentage") == 0)
                return TWidthUnit.wuPercentage;
            else if (string.Compare(AValue, "mm") == 0)
                return TWidthUnit.wuMM;
            else
                return Def;
        } //#ParseWidthUnit



        /// <summary>
        /// Inverse of ParseAlignment; a TAlignment value outside the three handled cases throws a
        /// plain Exception instead of returning a default.
        /// </summary>
        public static string GetAlignmentStr(TAlignment Value)
        {
            switch (Value)
            {
                case TAlignment.taLeftJustify:
                    return "left";

                case TAlignment.taCenter:
                    return "center";

                case TAlignment.taRightJustify:
                    return "right";

                default:
                    throw new Exception("TSiParser.GetAlignmentStr: Invalid value");
            } //#case
        } //#GetAlignmentStr



        /// <summary>
        /// Emits the exact literals ParseDataType matches; a value with no case here throws.
        /// </summary>
        public static string GetDataTypeStr(TCyveviaDataType Value)
        {
            switch (Value)
            {
                case TCyveviaDataType.siBoolean:
                    return "boolean";

                case TCyveviaDataType.siDouble:
                    return "double";

                case TCyveviaDataType.siString:
                    return "string";

                case TCyveviaDataType.siDate:
                    return "date";

                case TCyveviaDataType.siEMail:
                    return "e-mail";

                case TCyveviaDataType.siAnyUri:
                    return "anyURI";

                default:
                    throw new Exception("TSiParser.GetDataTypeStr: Invalid value");
            } //#case
        } //#GetDataTypeStr



        /// <summary>
        /// Always yields lowercase text, which is the only form ParseBoolean accepts.
        /// </summary>
        public static string GetBooleanStr(bool Value)
        {
            if (Value)
                return "true";
            else
                return "false";
        } //#GetBooleanStr



        /// <summary>
        /// Returns the value unchanged; an empty string written this way reads back through
        /// ParseString as the caller's default, not as empty.
        /// </summary>
        public static string GetStringStr([In] string Value)
        {
            return Value;
        } //#GetStringStr



        /// <summary>
        /// IntToStr output is plain decimal text that ParseInt reads back to the same number.
        /// </summary>
        public static string GetIntStr(int Value)
        {
            return Borland.Vcl.Units.SysUtils.IntToStr(Value);
        } //#GetIntStr



        /// <summary>
        /// Inverse of ParseSort; unhandled values throw.
        /// </summary>
        public static string GetSortStr(TSortType Value)
        {
            switch (Value)
            {
                case TSortType.stKey:
                    return "key";

                case TSortType.stYes:
                    return "yes";

                case TSortType.stNo:
                    return "no";

                default:
                    throw new Exception("TSiParser.GetSortStr: Invalid value");
            } //#case
        } //#GetSortStr



        /// <summary>
        /// Inverse of ParseWidthUnit; only the two known units have text, any other value throws.
        /// </summary>
        public static string GetWidthUnitStr(TWidthUnit Value)
        {
            switch (Value)
            {
                case TWidthUnit.wuPercentage:
                    return "percentage";

                case TWidthUnit.wuMM:
                    return "mm";

                default:
                    throw new Exception("TSiParser.GetWidthUnitStr: Invalid value");
            } //#case
        } //#GetWidthUnitStr
    } //#class TSiParser
}
