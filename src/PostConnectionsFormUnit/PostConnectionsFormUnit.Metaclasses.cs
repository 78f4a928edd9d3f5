// PostConnectionsFormUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PostConnectionsFormUnit
{
  partial class TPostConnectionsForm
  {
    public class ij : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public ij() { FInstanceTypeHandle = typeof(TPostConnectionsForm).TypeHandle; } public static readonly ij bpn = new ij(); }
  }
}
