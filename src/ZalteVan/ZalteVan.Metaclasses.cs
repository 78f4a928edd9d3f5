// ZalteVan: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace ZalteVan
{
  partial class TAptaForm
  {
    public class MetaTAptaForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public MetaTAptaForm() { FInstanceTypeHandle = typeof(TAptaForm).TypeHandle; } public static readonly MetaTAptaForm Instance = new MetaTAptaForm(); }
  }
}
