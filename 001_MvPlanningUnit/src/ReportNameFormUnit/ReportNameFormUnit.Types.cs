/*
 * Declares the report-name form's options as an enum and a matching flag set, and a delegate that
 * reports a deleted report by its int WpId.
 */
using Borland.Delphi;
using System;
namespace ReportNameFormUnit
{
  /// <summary>
  /// Enum
  /// </summary>
  [Borland.Delphi.TUnitName("ReportNameFormUnit")]
  public enum TReportNameFormOption : byte
  {
    rnfoShowYearDependent,
    rnfoPrevInstances,
    rnfoShowReference
  }
  /// <summary>
  /// Set
  /// </summary>
  [Borland.Delphi.TUnitName("ReportNameFormUnit")]
  [System.Serializable]
	[TSetElementType(typeof(TReportNameFormOption))]
  [System.Flags()]
  public enum TReportNameFormOptions : byte
  {
    /// <summary>
    /// rnfoShowReference, at ordinal 2, maps to 1 &lt;&lt; 2 = 4, and an empty set is 0.
    /// </summary>
    rnfoShowYearDependent = 1,
    rnfoPrevInstances = 2,
    rnfoShowReference = 4
  }
  /// <summary>
  /// Event Handler Function
  /// </summary>
  [Borland.Delphi.TUnitName("ReportNameFormUnit")]
  public delegate void TReportDeleted(int WpId);
}
