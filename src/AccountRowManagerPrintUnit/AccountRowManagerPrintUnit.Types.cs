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
