// FormatListUnit (040): the float and date formats as 001's printouts create them. The "no id" constructors under the
// marker names they pass (the marker's value is not read); the float format from its zero and thousand options only (an
// integer format: no sign change, the default separator, no decimals), and from nothing (every option at its first value);
// Free, which the printouts call on the formats they made.
using CyveviaFormattingUnit;
namespace FormatListUnit
{
  partial class TFormatFloat
  {
    public enum TEditTextType2 : byte { AcceptNone }
    public enum TFloatFormat : byte { OnlyAlmostZeroOrInteger }
    public enum TThousandSep : byte { tsSpace }
    public enum TNegativeFormat : byte { nfMinus }
    public TFormatFloat(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, TDecimalSeparator DecSeparator, int MaxDec, int MinDec, TEditTextType2 i) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, MaxDec, MinDec, CreateNoId.NoId) { }
    public TFormatFloat(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, TDecimalSeparator DecSeparator, int MaxDec, int MinDec, TFloatFormat i) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, MaxDec, MinDec, CreateNoId.NoId) { }
    public TFormatFloat(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, TDecimalSeparator DecSeparator, int MaxDec, int MinDec, TThousandSep i) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, MaxDec, MinDec, CreateNoId.NoId) { }
    public TFormatFloat(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, TDecimalSeparator DecSeparator, int MaxDec, int MinDec, TNegativeFormat i) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, MaxDec, MinDec, CreateNoId.NoId) { }
    public TFormatFloat(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, false, TDecimalSeparator.dsDefault, 0, 0, CreateNoId.NoId) { }
    public TFormatFloat(TShowZero ShowZero) : this(ShowZero, TShowThousandOptions.stoNo, "") { }
    public TFormatFloat() : this(TShowZero.szAlways) { }
  }
  partial class TFormatDateTime
  {
    public const CreateNoId fmtTSimple = CreateNoId.NoId;
  }
  partial class TFormatFieldData { public void Free() => Borland.Delphi.TObjectHelper.Free(this); }
}
