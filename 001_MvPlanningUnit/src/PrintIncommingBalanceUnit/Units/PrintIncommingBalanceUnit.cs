/*
 * Declares an empty sealed class. The using directives import printing, storage and model units,
 * but nothing here uses them.
 */
namespace PrintIncommingBalanceUnit.Units
{
  using Borland.Delphi.Units;
  using CyveviaSystemTypes.Units;
  using AuditPrint.Units;
  using MvNavigationTreeUnit.Units;
  using BaseAppStorageUnit.Units;
  using Borland.Vcl.Units;
  using MvModelUnit.Units;
  using MvIncommingBalanceUnit.Units;
  using AuditStorageUnit.Units;
  using RePaths.Units;

  public sealed class PrintIncommingBalanceUnit
  {
  }
}
