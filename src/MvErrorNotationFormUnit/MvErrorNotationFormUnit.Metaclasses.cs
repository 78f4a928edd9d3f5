// MvErrorNotationFormUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvErrorNotationFormUnit
{
  partial class TMvErrorNotationForm
  {
    public class MetaTMvErrorNotationForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public MetaTMvErrorNotationForm() { FInstanceTypeHandle = typeof(TMvErrorNotationForm).TypeHandle; } }
  }
}
