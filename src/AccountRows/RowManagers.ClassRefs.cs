// The class references of the row managers that TAccountRowModelManager looks its managers up by
// (FindAnyRowManager/FindAnyVisualRowManager), which the first commit names without declaring.
namespace AccountRows
{
  partial class TDataRowManager { public class aq : Borland.Delphi.__na21253d601aa31a4612b438b { public static aq pd = new aq(); public aq() { FInstanceTypeHandle = typeof(TDataRowManager).TypeHandle; } } }
}
namespace AccountVisualRows
{
  partial class TVisualRowManager { public class bj : Borland.Delphi.__na21253d601aa31a4612b438b { public static bj pv = new bj(); public bj() { FInstanceTypeHandle = typeof(TVisualRowManager).TypeHandle; } } }
}
namespace ConsolidatedRows
{
  partial class TConsolidatedRowManager { public class eu : Borland.Delphi.__na21253d601aa31a4612b438b { public static eu td = new eu(); public eu() { FInstanceTypeHandle = typeof(TConsolidatedRowManager).TypeHandle; } } }
}
namespace ConsolidatedVisualRows
{
  partial class TConsolidatedVisualRowManager { public class ex : Borland.Delphi.__na21253d601aa31a4612b438b { public static ex tg = new ex(); public ex() { FInstanceTypeHandle = typeof(TConsolidatedVisualRowManager).TypeHandle; } } }
}
namespace CashFlowRows
{
  partial class TCashFlowRowManager { public class di : Borland.Delphi.__na21253d601aa31a4612b438b { public static di rt = new di(); public di() { FInstanceTypeHandle = typeof(TCashFlowRowManager).TypeHandle; } } }
}
namespace CashFlowVisualRows
{
  partial class TCashFlowVisualRowManager { public class dw : Borland.Delphi.__na21253d601aa31a4612b438b { public static dw sf = new dw(); public dw() { FInstanceTypeHandle = typeof(TCashFlowVisualRowManager).TypeHandle; } } }
}
