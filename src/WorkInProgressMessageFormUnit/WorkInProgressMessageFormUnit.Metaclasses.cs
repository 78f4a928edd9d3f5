// WorkInProgressMessageFormUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace WorkInProgressMessageFormUnit
{
  partial class TWorkInProgressMessageForm
  {
    public class MetaTWorkInProgressMessageForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public MetaTWorkInProgressMessageForm() { FInstanceTypeHandle = typeof(TWorkInProgressMessageForm).TypeHandle; } }
  }
}
namespace WorkInProgressMessageFormUnit
{
  partial class TWorkInProgressMessageForm { partial class vq { public static vq cco; } }
}
