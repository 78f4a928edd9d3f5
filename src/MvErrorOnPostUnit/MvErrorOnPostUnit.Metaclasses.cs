// MvErrorOnPostUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvErrorOnPostUnit
{
  partial class TErrorOnPostObserver
  {
    public class MetaTErrorOnPostObserver : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTErrorOnPostObserver() { FInstanceTypeHandle = typeof(TErrorOnPostObserver).TypeHandle; } }
  }
}
