namespace MvIncommingBalanceViewUnit.Units
{
  using Borland.Delphi.Units;
  using Borland.Vcl.Units;
  using MvViewUnit.Units;
  using MvIncommingBalanceUnit.Units;
  using MvModelViewControlsUnit.Units;
  using AuditMvViewUnit.Units;
  using BaseAppStorageUnit.Units;
  using AuditFormMdUnit.Units;
  using TopPanelFrameUnit.Units;
  using ColorStyleUnit.Units;
  using AuditStorageUnit.Units;
  using MvModelUnit.Units;
  using AuditStrings.Units;
  using AuditConstUnit.Units;
  using AuditBasicUnit.Units;
  using CompDataUnit.Units;
  using CountrySpecificBaseUnit.Units;

  /// <summary>
  /// Empty class. The view code for the opening-balance step is reached through this namespace.
  /// </summary>
  public sealed partial class MvIncommingBalanceViewUnit
  {
  }
}
