// The class references of the row managers that TAccountRowModelManager looks its managers up by
// (FindAnyRowManager/FindAnyVisualRowManager), which the first commit names without declaring. The data row managers'
// references derive from their class references that give the manager's kind (the "RMkind" its XML is written with).
namespace AccountRows
{
  partial class TDataRowManager { public class aq : MetaClass { public static aq pd = new aq(); public aq() { FInstanceTypeHandle = typeof(TDataRowManager).TypeHandle; } } }
}
namespace AccountVisualRows
{
  partial class TVisualRowManager { public class bj : Borland.Delphi.__na21253d601aa31a4612b438b { public static bj pv = new bj(); public bj() { FInstanceTypeHandle = typeof(TVisualRowManager).TypeHandle; } } }
}
namespace ConsolidatedRows
{
  partial class TConsolidatedRowManager { public class eu : CustomRuntimeRows.TCustomRuntimeDataRowManager.fo { public static eu td = new eu(); public eu() { FInstanceTypeHandle = typeof(TConsolidatedRowManager).TypeHandle; } public override string GetRMKind() => "consolidated"; } }
}
namespace ConsolidatedVisualRows
{
  partial class TConsolidatedVisualRowManager { public class ex : Borland.Delphi.__na21253d601aa31a4612b438b { public static ex tg = new ex(); public ex() { FInstanceTypeHandle = typeof(TConsolidatedVisualRowManager).TypeHandle; } } }
}
namespace CashFlowRows
{
  partial class TCashFlowRowManager { public class di : TCashFlowRowManagerMeta { public static di rt = new di(); public di() { FInstanceTypeHandle = typeof(TCashFlowRowManager).TypeHandle; } } }
}
namespace CashFlowVisualRows
{
  partial class TCashFlowVisualRowManager { public class dw : Borland.Delphi.__na21253d601aa31a4612b438b { public static dw sf = new dw(); public dw() { FInstanceTypeHandle = typeof(TCashFlowVisualRowManager).TypeHandle; } } }
}
namespace TemplateAccountRows
{
  /// <summary>The template row manager's class reference (a template manager's kind, as its XML is written).</summary>
  partial class TTemplateDataRowManager { public class MetaClass : CustomTemplateRows.TCustomTemplateDataRowManager.ay { public MetaClass() { FInstanceTypeHandle = typeof(TTemplateDataRowManager).TypeHandle; } } }
}
namespace TemplateConsolidatedRows
{
  /// <summary>The consolidated template manager's class reference: the runtime consolidated manager's kind, as the cash-flow template takes the runtime cash-flow kind.</summary>
  partial class TTemplateConsolidatedRowManager { public class MetaClass : CustomTemplateRows.TCustomTemplateDataRowManager.ay { public MetaClass() { FInstanceTypeHandle = typeof(TTemplateConsolidatedRowManager).TypeHandle; } public override string GetRMKind() => ConsolidatedRows.TConsolidatedRowManager.eu.td.GetRMKind(); } }
}
