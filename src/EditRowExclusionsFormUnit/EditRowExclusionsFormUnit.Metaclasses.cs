// EditRowExclusionsFormUnit: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace EditRowExclusionsFormUnit
{
  partial class TEditRowExclusionsForm {
    public class au : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public static au pg = new au(); public au() { FInstanceTypeHandle = typeof(TEditRowExclusionsForm).TypeHandle; } } }
}
