// UpdateSignAndDateFormUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace UpdateSignAndDateFormUnit
{
  partial class TUpdateSignAndDateForm
  {
    public class xc : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public xc() { FInstanceTypeHandle = typeof(TUpdateSignAndDateForm).TypeHandle; } }
  }
}
