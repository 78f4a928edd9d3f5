// FormatListUnit: the constructor-marker enum (CreateNoId's) the ISA key printout passes under another name.
namespace FormatListUnit
{
  partial class TFormatFloat { public enum TNumberFormat : byte { NumberFormatCurrency } public TFormatFloat(CyveviaFormattingUnit.TShowZero ShowZero, CyveviaFormattingUnit.TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, CyveviaFormattingUnit.TDecimalSeparator DecSeparator, int MaxDec, int MinDec, TNumberFormat i) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, MaxDec, MinDec, CreateNoId.NoId) { } }
}
