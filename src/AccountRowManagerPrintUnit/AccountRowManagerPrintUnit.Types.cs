// AccountRowManagerPrintUnit: the report kind and the values event of the print settings, which no file declares.
namespace AccountRowManagerPrintUnit
{
  /// <summary>The printout: the rows as the screen shows them, or the analysis report.</summary>
  [Borland.Delphi.TUnitName("AccountRowManagerPrintUnit")]
  public enum TAccountRowManagerReportType : byte { armrpScreenDumb, armspAnalyse }

  /// <summary>Told of a row and a copy of its values before they are printed; the handler may change the copy.</summary>
  [Borland.Delphi.TUnitName("AccountRowManagerPrintUnit")]
  public delegate void TAdjustValuesEvent(CustomVisualRows.TCustomVisualRow aRow, AccountRowManagerTypes.TARMValues Values);
}
namespace AccountRowManagerPrintUnit.Units
{
  /// <summary>The print unit's unit class, which its classes' constructors run (the unit has no initialisation of its own).</summary>
  [Borland.Delphi.TUnitName("AccountRowManagerPrintUnit")]
  public static class AccountRowManagerPrintUnit { static AccountRowManagerPrintUnit() { } }
}
namespace FormatListUnit
{
  /// <summary>The creation options as the print unit names them (the float's minimal width, the date format).</summary>
  partial class TFormatFloat { public enum FormatFloatType : byte { fstMinSize } public TFormatFloat(CyveviaFormattingUnit.TShowZero ShowZero, CyveviaFormattingUnit.TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, CyveviaFormattingUnit.TDecimalSeparator DecSeparator, int MaxDec, int MinDec, FormatFloatType t) : this(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, DecSeparator, MaxDec, MinDec, CreateNoId.NoId) { } }
  partial class TFormatDateTime { public enum FormatDSType : byte { fdsDate } public TFormatDateTime(string Format, FormatDSType t) : this(Format, CreateNoId.NoId) { } }
}
