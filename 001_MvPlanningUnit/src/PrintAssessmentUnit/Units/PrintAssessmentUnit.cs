/*
 * Declares an empty sealed class. The using directives import printing, storage and model units,
 * but nothing here uses them.
 */
namespace PrintAssessmentUnit.Units
{
  using Borland.Delphi.Units;
  using CyveviaSystemTypes.Units;
  using MvNavigationTreeUnit.Units;
  using AuditPrint.Units;
  using BaseAppStorageUnit.Units;
  using Borland.Vcl.Units;
  using MvModelUnit.Units;
  using AuditStorageUnit.Units;
  using MvAssessmentUnit.Units;
  using RePaths.Units;

  public sealed class PrintAssessmentUnit
  {
  }
}
