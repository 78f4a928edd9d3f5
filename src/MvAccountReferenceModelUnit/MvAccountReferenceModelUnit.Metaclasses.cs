// MvAccountReferenceModelUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvAccountReferenceModelUnit
{
  partial class TMvAccountReferenceModel
  {
    public class hy : Borland.Delphi.__na21253d601aa31a4612b438b { public hy() { FInstanceTypeHandle = typeof(TMvAccountReferenceModel).TypeHandle; } public static readonly hy bpe = new hy(); }
  }
}
namespace RePrintTreeClassUnit
{
  partial class TRePrintNode
  {
    public class id : PrintTreeUnit.TPrintNode.gm { public id() { FInstanceTypeHandle = typeof(TRePrintNode).TypeHandle; } public static readonly id bpi = new id(); }
  }
}
