// ErrorRegistrationUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace ErrorRegistrationUnit
{
  partial class TExecuteAction
  {
    public class yt : Borland.Delphi.__na21253d601aa31a4612b438b { public yt() { FInstanceTypeHandle = typeof(TExecuteAction).TypeHandle; } }
  }
}
