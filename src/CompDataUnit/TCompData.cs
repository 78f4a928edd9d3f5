// CompDataUnit (001): TCompData's date class methods as the core and the audit report frame call them, with the class
// reference (Self) first.
namespace CompDataUnit
{
  partial class TCompData
  {
    public static string TodayDateXXXX_YY_ZZ(fz Self) => TodayDateXXXX_YY_ZZ();
    public static bool Date_Nice(fz Self, string InDate, out string outDate, out CYVEVIADateUnit.TCyveviaDate outTDate) => Date_Nice(InDate, out outDate, out outTDate);
    public static bool Date_XXXX_YY_ZZ(fz Self, string InDate, out string outDate, out CYVEVIADateUnit.TCyveviaDate outTDate) => Date_XXXX_YY_ZZ(InDate, out outDate, out outTDate);
  }
}
