// AuditPrint (001): the class references of TAuditPrintout and TAuditMvPrintout. The first commit names TAuditPrintout's as
// TAuditPrintoutMeta (the row-frame helpers' Self) and as fj/bmp, and TAuditMvPrintout's as MetaTAuditMvPrintout and
// MetaClass (what the printouts' own class references derive from); it declares none of them but the empty TAuditPrintoutMeta.
namespace AuditPrint
{
  partial class TAuditPrintout
  {
    partial class TAuditPrintoutMeta : AlreVia.TCyveviaReport.an
    {
      public TAuditPrintoutMeta() { FInstanceTypeHandle = typeof(TAuditPrintout).TypeHandle; FClassParent = AlreVia.TCyveviaReport.ob; }
    }
    public class fj : TAuditPrintoutMeta { public static readonly fj bmp = new fj(); }
  }

  partial class TAuditMvPrintout
  {
    public class MetaTAuditMvPrintout : TAuditPrintoutMeta
    {
      public MetaTAuditMvPrintout() { FInstanceTypeHandle = typeof(TAuditMvPrintout).TypeHandle; FClassParent = fj.bmp; }
    }
    public new class MetaClass : MetaTAuditMvPrintout { public static new readonly MetaClass Instance = new MetaClass(); }
  }
}
