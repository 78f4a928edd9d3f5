// The format-option markers that callers (040's page field layer, 001) pass to the "no id" constructors.
using CyveviaFormattingUnit;
namespace FormatListUnit
{
  partial class TFormatInteger { public enum TFormatOption : byte { fiDefaultBanker } public TFormatInteger(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, TFormatOption o) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, CreateNoId.NoId) { } }
  partial class TFormatFloat { public new enum TFormatOption : byte { ffDefaultBanker, foNone } public TFormatFloat(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, TDecimalSeparator DecSeparator, int MaxDec, int MinDec, TFormatOption o) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, MaxDec, MinDec, CreateNoId.NoId) { } }
  partial class TFormatBoolean { public enum TFormatOption : byte { fbDisplayTrueOrFalse } public TFormatBoolean(string TrueText, string FalseText, TFormatOption o) : this(TrueText, FalseText, CreateNoId.NoId) { } }
  partial class TFormatDateTime { public enum TFormatOption : byte { fdPerformFormat } public TFormatDateTime(string Format, TFormatOption o) : this(Format, CreateNoId.NoId) { } }
  partial class TFormatString { public enum TFormatOption : byte { performFormatAnyway } public TFormatString(TFormatOption o) : this(TNoIdMarker.NoId) { } }
}
// The same "no id" constructors under the marker names the designed reports (ForestPrnblUnit) pass.
namespace FormatListUnit
{
  partial class TFormatInteger { public enum hd : byte { } public TFormatInteger(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, hd i) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, CreateNoId.NoId) { } }
  partial class TFormatFloat { public enum he : byte { } public TFormatFloat(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, TDecimalSeparator DecSeparator, int MaxDec, int MinDec, he i) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, MaxDec, MinDec, CreateNoId.NoId) { } }
  partial class TFormatBoolean { public enum hf : byte { } public TFormatBoolean(string TrueText, string FalseText, hf i) : this(TrueText, FalseText, CreateNoId.NoId) { } }
  partial class TFormatDateTime { public enum hg : byte { } public TFormatDateTime(string Format, hg i) : this(Format, CreateNoId.NoId) { } }
  partial class TFormatString { public enum hh : byte { } public TFormatString(hh i) : this(TNoIdMarker.NoId) { } }
}
// The float format without a marker (028's journal entry report) and under the marker name 028's base report passes.
namespace FormatListUnit
{
  partial class TFormatFloat { public enum __nee0afb030fe0274152779b8c : byte { fmFloat /* 044's marker name */, flSumCredit /* 029's */, fffDefault, DefaultFormatString1 /* ReSRegnskap's */ } public TFormatFloat(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, TDecimalSeparator DecSeparator, int MaxDec, int MinDec) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, MaxDec, MinDec, CreateNoId.NoId) { } public TFormatFloat(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, TDecimalSeparator DecSeparator, int MaxDec, int MinDec, __nee0afb030fe0274152779b8c i) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, MaxDec, MinDec, CreateNoId.NoId) { } }
}
// The "no id" constructors under the marker names 029's reports pass.
namespace FormatListUnit
{
  partial class TFormatFloat { public enum TNumberLayout : byte { nlsDefault } public TFormatFloat(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, TDecimalSeparator DecSeparator, int MaxDec, int MinDec, TNumberLayout i) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, MaxDec, MinDec, CreateNoId.NoId) { } }
  partial class TFormatFloat { public enum TFormatFloatType : byte { fftNormal } public TFormatFloat(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, TDecimalSeparator DecSeparator, int MaxDec, int MinDec, TFormatFloatType i) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, MaxDec, MinDec, CreateNoId.NoId) { } }
  partial class TFormatDateTime { public enum TGmtOffSetMode : byte { NoOffSet } public TFormatDateTime(string Format, TGmtOffSetMode i) : this(Format, CreateNoId.NoId) { } public TFormatDateTime(string Format, TFormatDateTimeStyle i) : this(Format, CreateNoId.NoId) { } }
  partial class TFormatFloat { public TFormatFloat(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, TDecimalSeparator DecSeparator, int MaxDec, int MinDec, TFormatFloatStyle i) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, MaxDec, MinDec, CreateNoId.NoId) { } }
  public enum TFormatDateTimeStyle : byte { kStandard } public enum TFormatFloatStyle : byte { kStandard }
  partial class TFormatDateTime { public TFormatDateTime(string Format, int NoId) : this(Format, CreateNoId.NoId) { } } // the marker passed as 0
  partial class TFormatDateTime { public enum __n70abf4b4c7bcb25c2806b24e : byte { dtShortDate, ftFormat /* 001's strategy printout's name */ } public TFormatDateTime(string Format, __n70abf4b4c7bcb25c2806b24e i) : this(Format, CreateNoId.NoId) { } }
}
