// PrintStartPlanningHeadUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintStartPlanningHeadUnit
{
  partial class TPrintStartPlanningHead
  {
    public class Meta : Borland.Delphi.__na21253d601aa31a4612b438b { public Meta() { FInstanceTypeHandle = typeof(TPrintStartPlanningHead).TypeHandle; } public static readonly Meta Instance = new Meta(); }
  }
}
