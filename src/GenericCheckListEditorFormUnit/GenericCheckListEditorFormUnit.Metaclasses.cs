// GenericCheckListEditorFormUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace GenericCheckListEditorFormUnit
{
  partial class TCheckListItem
  {
    public class adq : Borland.Delphi.__na21253d601aa31a4612b438b { public adq() { FInstanceTypeHandle = typeof(TCheckListItem).TypeHandle; } }
  }
}
namespace GenericCheckListEditorFormUnit
{
  partial class TGenericCheckListEditorForm
  {
    public class ShowDialogContext : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public ShowDialogContext() { FInstanceTypeHandle = typeof(TGenericCheckListEditorForm).TypeHandle; } }
  }
}
