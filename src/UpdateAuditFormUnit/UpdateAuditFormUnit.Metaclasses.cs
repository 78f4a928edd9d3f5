// UpdateAuditFormUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace UpdateAuditFormUnit
{
  partial class TUpdateAuditForm
  {
    public class ne : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public ne() { FInstanceTypeHandle = typeof(TUpdateAuditForm).TypeHandle; } public static readonly ne buf = new ne(); }
  }
}
namespace UpdateAuditFormUnit
{
  partial class TTemplate
  {
    public class TTemplateClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TTemplateClass() { FInstanceTypeHandle = typeof(TTemplate).TypeHandle; } }
  }
  partial class TRowCommon
  {
    public class TRowCommonClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TRowCommonClass() { FInstanceTypeHandle = typeof(TRowCommon).TypeHandle; } }
  }
  partial class TRow
  {
    public class TRowClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TRowClass() { FInstanceTypeHandle = typeof(TRow).TypeHandle; } }
  }
}
