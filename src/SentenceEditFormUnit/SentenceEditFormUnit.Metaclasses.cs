// SentenceEditFormUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace SentenceEditFormUnit
{
  partial class TSentenceEditForm
  {
    public class nv : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public nv() { FInstanceTypeHandle = typeof(TSentenceEditForm).TypeHandle; } }
  }
}
