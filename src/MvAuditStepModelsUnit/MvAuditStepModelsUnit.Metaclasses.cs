// MvAuditStepModelsUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvAuditStepModelsUnit
{
  partial class TPostMd
  {
    public class hl : Borland.Delphi.__na21253d601aa31a4612b438b { public hl() { FInstanceTypeHandle = typeof(TPostMd).TypeHandle; } public static readonly hl bor = new hl(); }
  }
  partial class TWhen
  {
    public enum aeq { __n31b70e07c9f9bbd8e36c504f }
  }
}
namespace MvAuditStepModelsUnit
{
  partial class TShortStrMd { partial class _Class { public static new _Class Instance; } }
}
