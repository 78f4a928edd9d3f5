// 015 MvLoopIteratorUnit: TMvLoopIterator's fields and class reference instance (named, not declared, in the first commit).
using MvModelUnit;

namespace MvLoopIteratorUnit
{
  public partial class TMvLoopIterator
  {
    internal TModelManager FModelManager;
    internal TMvLoopType FLoopType;
    public partial class TMvLoopIteratorClass { public static new TMvLoopIteratorClass Instance; }
  }
}
