
/*
 * Wraps values in << and >> markers to build encoded literal text. Date takes either a TDateTime,
 * which it formats with its own local format settings, or a string that is already formatted. For
 * the vaNothing and vaUndefined attributes, Date returns the special strings from TDelfFormatting
 * instead of a wrapped value. Ssn wraps its string whatever the attribute is. The remaining
 * members forward Delphi object methods to TObjectHelper, and the static constructor runs the
 * unit's initialization before the class is first used.
 */
using Borland.Delphi;


using System.Reflection;

using Borland.Delphi.ExportNamespace;

using System.Runtime.InteropServices;




using Borland.Delphi.Units;

using DelfTypesUnit;

using DelfFormattingUnit;

using DelfEncodedUnit.Units;

using Borland.Delphi.Types;

namespace DelfEncodedUnit
{
    [TUnitNameAttribute("DelfEncodedUnit")]
    public partial class TEncodedStringBuilder
    {
        /// <summary>
        /// An Attr outside the three handled cases leaves Result null, so the caller gets null
        /// rather than text.
        /// </summary>
        public static string Date(TDateTime Date, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr)
        {
            string Result = null;
            // The settings are a local value, so changing the separator and format here does not
            // change date formatting anywhere else; __Initialize__ is called before any field is
            // set.
            Borland.Vcl.TFormatSettings FormatSettings = default(Borland.Vcl.TFormatSettings);
            FormatSettings.__Initialize__();
            switch (Attr)
            {
                case TValueAttributes.vaNone:
                {
                    FormatSettings.DateSeparator = "-";
                    // In a Delphi date format the / stands for DateSeparator, so the date comes
                    // out as year, month and day joined by hyphens, with single-digit months and
                    // days left unpadded.
                    FormatSettings.ShortDateFormat = "yyyy/m/d";
                    Result = "<<" + Borland.Vcl.Units.SysUtils.DateToStr(Date, FormatSettings) + ">>";
                    break;
                }

                case TValueAttributes.vaNothing:
                {
                    Result = DelfFormattingUnit.TDelfFormatting.NothingString();
                    break;
                }

                case TValueAttributes.vaUndefined:
                {
                    Result = DelfFormattingUnit.TDelfFormatting.UndefinedString();
                    break;
                }
            }

            return Result;
        }
        /// <summary>
        /// With vaNone, Value is inserted as given with no check of its form, so a null or empty
        /// Value yields &lt;&lt;&gt;&gt;.
        /// </summary>
        public static string Date(string Value, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr)
        {
            string Result = null;
            switch (Attr)
            {
                case TValueAttributes.vaNone:
                {
                    Result = "<<" + Value + ">>";
                    break;
                }

                case TValueAttributes.vaNothing:
                {
                    Result = DelfFormattingUnit.TDelfFormatting.NothingString();
                    break;
                }

                case TValueAttributes.vaUndefined:
                {
                    Result = DelfFormattingUnit.TDelfFormatting.UndefinedString();
                    break;
                }
            }

            return Result;
        }
        /// <summary>
        /// Attr is ignored, so even vaNothing or vaUndefined produce a wrapped value here.
        /// </summary>
        public static string Ssn(string Value, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr)
        {
            return "<<" + Value + ">>";
        }
        /// <summary>
        /// These members map the Delphi TObject methods onto TObjectHelper; the static ones take
        /// the metaclass as Self.
        /// </summary>
        public void Free() { TObjectHelper.Free(this); }
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() { return TObjectHelper.ClassType(this); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static string ClassName(MetaTEncodedStringBuilder Self) { return TObjectHelper.ClassName(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static bool ClassNameIs(MetaTEncodedStringBuilder Self, [System.Runtime.InteropServices.In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaTEncodedStringBuilder Self) { return TObjectHelper.ClassParent(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static System.Type ClassInfo(MetaTEncodedStringBuilder Self) { return TObjectHelper.ClassInfo(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static bool InheritsFrom(MetaTEncodedStringBuilder Self, TClass AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static MemberInfo MethodAddress(MetaTEncodedStringBuilder Self, [System.Runtime.InteropServices.In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static string MethodName(MetaTEncodedStringBuilder Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
        static TEncodedStringBuilder() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfEncodedUnit.Units.DelfEncodedUnit).TypeHandle); }
    }
}
