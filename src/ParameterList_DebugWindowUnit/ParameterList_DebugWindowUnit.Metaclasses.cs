// ParameterList_DebugWindowUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace ParameterList_DebugWindowUnit
{
  partial class TParameterListForm
  {
    public class MetaTParameterListForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public MetaTParameterListForm() { FInstanceTypeHandle = typeof(TParameterListForm).TypeHandle; } }
  }
}
