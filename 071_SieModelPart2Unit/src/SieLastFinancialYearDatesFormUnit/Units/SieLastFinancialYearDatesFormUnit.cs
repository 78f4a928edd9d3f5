/*
 * Holds one shared reference to the last financial year dates form. Nothing here creates it, and
 * InitializeUnit leaves it untouched.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SieLastFinancialYearDatesFormUnit.Units
{
public static class SieLastFinancialYearDatesFormUnit
{
  public static TSieLastFinancialYearDatesForm SieLastFinancialYearDatesForm;

  public static void InitializeUnit()
  {
  }
} /* unit SieLastFinancialYearDatesFormUnit */

} /* namespace SieLastFinancialYearDatesFormUnit.Units */
