// BureauCheckListFrameUnit: class references (metaclasses) of its classes under the names their callers use.
namespace BureauCheckListFrameUnit {
  partial class TOperationType { public class dj : Borland.Delphi.__na21253d601aa31a4612b438b { public dj() { FInstanceTypeHandle = typeof(TOperationType).TypeHandle; } } }
  partial class TBureauChecklistSettings { public class dk : Borland.Delphi.__na21253d601aa31a4612b438b { public dk() { FInstanceTypeHandle = typeof(TBureauChecklistSettings).TypeHandle; } } }
  public class MetaTOperationBase : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTOperationBase() { FInstanceTypeHandle = typeof(TOperationBase).TypeHandle; } }
}
