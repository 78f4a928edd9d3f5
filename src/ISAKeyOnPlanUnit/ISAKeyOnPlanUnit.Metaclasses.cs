// ISAKeyOnPlanUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace ISAKeyOnPlanUnit
{
  partial class TKeyOnPlanISAForm
  {
    public class TMeta : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public TMeta() { FInstanceTypeHandle = typeof(TKeyOnPlanISAForm).TypeHandle; } }
  }
}
