// NavigationViewTypesUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace NavigationViewTypesUnit
{
  partial class TNavigationViewTypesConverter
  {
    public class kd : Borland.Delphi.__na21253d601aa31a4612b438b { public kd() { FInstanceTypeHandle = typeof(TNavigationViewTypesConverter).TypeHandle; } }
  }
}
namespace NavigationViewTypesUnit
{
  partial class TNavigationViewTypesConverter { partial class _Class { public static new _Class Instance; } }
}
