// UpdateAuditFormUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
using Borland.Vcl;
namespace UpdateAuditFormUnit
{
  partial class TUpdateAuditForm
  {
    public class ne : TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public ne() { FInstanceTypeHandle = typeof(TUpdateAuditForm).TypeHandle; } public static readonly ne buf = new ne(); }
  }
}
