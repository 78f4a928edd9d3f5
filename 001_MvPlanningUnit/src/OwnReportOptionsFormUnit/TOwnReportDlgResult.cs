/*
 * Three dialog outcomes; an unset field defaults to ordinal 0, which is ordrCancel.
 */
using Borland.Delphi;
namespace OwnReportOptionsFormUnit
{
  /// <summary>
  /// Enum
  /// </summary>
  [Borland.Delphi.TUnitName("OwnReportOptionsFormUnit")]
  public enum TOwnReportDlgResult : byte
  {
    ordrCancel,
    ordrPreview,
    ordrMakeWp
  }
}
