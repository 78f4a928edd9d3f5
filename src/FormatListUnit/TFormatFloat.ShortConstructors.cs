// 001: the number-kind marker the MideTec printout passes to the "no id" constructor.
using CyveviaFormattingUnit;
namespace FormatListUnit
{
  partial class TFormatFloat { public enum TKind : byte { Number } public TFormatFloat(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, TDecimalSeparator DecSeparator, int MaxDec, int MinDec, TKind i) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, MaxDec, MinDec, CreateNoId.NoId) { } }
}
namespace FormatListUnit
{
  partial class TFormatFloat { public TFormatFloat(CyveviaFormattingUnit.TShowZero ShowZero, CyveviaFormattingUnit.TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, CyveviaFormattingUnit.TDecimalSeparator DecSeparator) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, 0, 0, CreateNoId.NoId) { } }
}
