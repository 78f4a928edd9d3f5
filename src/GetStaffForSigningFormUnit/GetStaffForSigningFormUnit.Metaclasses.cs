// GetStaffForSigningFormUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace GetStaffForSigningFormUnit
{
  partial class TSigningStaffForm
  {
    public class lg : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public lg() { FInstanceTypeHandle = typeof(TSigningStaffForm).TypeHandle; } public static readonly lg bsi = new lg(); }
  }
  partial class TSignerList
  {
    public class lh : Borland.Delphi.__na21253d601aa31a4612b438b { public lh() { FInstanceTypeHandle = typeof(TSignerList).TypeHandle; } }
  }
  partial class TSigner
  {
    public class lf : Borland.Delphi.__na21253d601aa31a4612b438b { public lf() { FInstanceTypeHandle = typeof(TSigner).TypeHandle; } }
  }
}
