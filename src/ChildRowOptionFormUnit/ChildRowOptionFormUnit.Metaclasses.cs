// ChildRowOptionFormUnit: the class reference (metaclass) that the first commit names without declaring; DefaultOptions
// is the instance TCustomDataRow passes to Execute.
namespace ChildRowOptionFormUnit
{
  partial class TChildRowOptionForm {
    public class MetaTChildRowOptionForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public MetaTChildRowOptionForm() { FInstanceTypeHandle = typeof(TChildRowOptionForm).TypeHandle; } }
    public static MetaTChildRowOptionForm DefaultOptions = new MetaTChildRowOptionForm(); }
}
