// AuditPrint (001): the class reference of TAuditNormalPrintout that its printouts' class references derive from and name as
// their parent (bsz), which the first commit names without declaring.
namespace AuditPrint
{
  partial class TAuditNormalPrintout
  {
    public new partial class lx : AlreVia.TCyveviaReport.an
    {
      public static readonly lx bsz = new lx();
      public lx() { FInstanceTypeHandle = typeof(TAuditNormalPrintout).TypeHandle; FClassParent = AlreVia.TCyveviaReport.ob; }
    }
  }
}
// TAuditMiniPrintout's class reference keeps its shared instance in cax (set by its class constructor), which TAuditStepReport's
// class reference names as its parent.
namespace AuditPrint { partial class TAuditMiniPrintout { partial class tz { public static tz cax; } } }
// TAttachment's class reference keeps its shared instance in cck (set by its class constructor).
namespace AuditPrint { partial class TAttachment { partial class vm { public static vm cck; } } }
