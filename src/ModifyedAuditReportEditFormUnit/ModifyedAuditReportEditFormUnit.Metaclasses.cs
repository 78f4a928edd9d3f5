// ModifyedAuditReportEditFormUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace ModifyedAuditReportEditFormUnit
{
  partial class TModifyedAuditReportEditForm
  {
    public class xi : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public xi() { FInstanceTypeHandle = typeof(TModifyedAuditReportEditForm).TypeHandle; } public static readonly xi ceg = new xi(); }
  }
}
