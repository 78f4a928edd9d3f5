// The date rule templates that TCyveviaDate.ToStringRule takes (010's new-year guide names Template3: the third rule,
// TDateRules' yyyymmdd).
namespace CYVEVIADateRuleStringUnit
{
  public static class TMEPDateRuleString { public const int Template3 = 3; }
}
