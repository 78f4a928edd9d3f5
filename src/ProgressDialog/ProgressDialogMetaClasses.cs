// The class references of ProgressDialog's classes (TMetaClass in the first commit, which names but does not
// declare them): Create builds an item for its owner, as the Delphi virtual constructor did.
using Borland.Delphi;

namespace ProgressDialog
{
  public partial class TProcesses
  {
    public class TMetaClass : __na21253d601aa31a4612b438b
    {
      public static new readonly TMetaClass Instance = new TMetaClass();
      public TMetaClass() { FInstanceTypeHandle = typeof(TProcesses).TypeHandle; }
    }
  }
  public partial class TProcess
  {
    public class TMetaClass : __na21253d601aa31a4612b438b
    {
      public static new readonly TMetaClass Instance = new TMetaClass();
      public TMetaClass() { FInstanceTypeHandle = typeof(TProcess).TypeHandle; }
      public virtual object Create(TProcesses Owner) => new TProcess(Owner);
    }
    /// <summary>The class reference in the form 068 names (__ClassType).</summary>
    public class __ClassType : TClass
    {
      public static new TClass __Instance = new __ClassType();
      public __ClassType() { FInstanceTypeHandle = typeof(TProcess).TypeHandle; }
      public virtual object Create(TProcesses Owner) => new TProcess(Owner);
    }
  }
  public partial class TTask
  {
    public class TMetaClass : __na21253d601aa31a4612b438b
    {
      public static new readonly TMetaClass Instance = new TMetaClass();
      public TMetaClass() { FInstanceTypeHandle = typeof(TTask).TypeHandle; }
      public virtual object Create(TProcess Owner) => new TTask(Owner);
    }
  }
}
