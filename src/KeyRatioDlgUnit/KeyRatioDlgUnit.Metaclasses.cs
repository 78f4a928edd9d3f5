// KeyRatioDlgUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace KeyRatioDlgUnit
{
  partial class TKeyRatioDlgForm
  {
    public class la : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public la() { FInstanceTypeHandle = typeof(TKeyRatioDlgForm).TypeHandle; } public static readonly la bsc = new la(); }
  }
}
