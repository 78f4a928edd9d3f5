/*
 * Lists the kinds an import column can be set to, from icNoImport at ordinal 0 to
 * icAmountPreviousYear9 at 12.
 */
using Borland.Delphi;
using System;
namespace NoTextImportFormUnit
{
  /// <summary>
  /// Enum
  /// </summary>
  [Borland.Delphi.TUnitName("NoTextImportFormUnit")]
  public enum TImportColumnKind : byte
  {
    icNoImport,
    icAccountNo,
    icAccountName,
    icAmountThisYear,
    /// <summary>
    /// Previous year n has ordinal n + 3, so year 1 is 4 and year 9 is 12.
    /// </summary>
    icAmountPreviousYear1,
    icAmountPreviousYear2,
    icAmountPreviousYear3,
    icAmountPreviousYear4,
    icAmountPreviousYear5,
    icAmountPreviousYear6,
    icAmountPreviousYear7,
    icAmountPreviousYear8,
    icAmountPreviousYear9
  }
}
