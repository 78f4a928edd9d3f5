// ModifyKindFormUnit: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace ModifyKindFormUnit
{
  partial class TModifyKindForm {
    public class av : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public static av ph = new av(); public av() { FInstanceTypeHandle = typeof(TModifyKindForm).TypeHandle; } } }
}
