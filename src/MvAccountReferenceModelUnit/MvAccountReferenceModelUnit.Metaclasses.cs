// MvAccountReferenceModelUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvAccountReferenceModelUnit
{
  partial class TMvAccountReferenceModel
  {
    public class hy : MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3 { public hy() { FInstanceTypeHandle = typeof(TMvAccountReferenceModel).TypeHandle; } public static readonly hy bpe = new hy(); }
  }
}
namespace RePrintTreeClassUnit
{
  partial class TRePrintNode
  {
    public class id : PrintTreeUnit.TPrintNode.gm { public id() { FInstanceTypeHandle = typeof(TRePrintNode).TypeHandle; } public static readonly id bpi = new id(); }
  }
}
