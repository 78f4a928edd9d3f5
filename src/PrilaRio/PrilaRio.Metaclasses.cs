// PrilaRio: the class reference of EZalviNorException (EZalviNorException.MetaClass.Instance in TZalviNorManager).
namespace PrilaRio
{
  partial class EZalviNorException
  {
    public new class MetaClass : Borland.Delphi.MetaClass
    {
      public MetaClass() { FInstanceTypeHandle = typeof(EZalviNorException).TypeHandle; }
      public static new readonly MetaClass Instance = new MetaClass();
    }
  }
}
namespace PrilaRio
{
  partial class TZalviNorManager
  {
    /// <summary>Class reference of the manager: GetInstance gives the shared manager (FInstance) that the program set.</summary>
    public class MetaTZalviNorManager : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public MetaTZalviNorManager() { FInstanceTypeHandle = typeof(TZalviNorManager).TypeHandle; }
      public static new readonly MetaTZalviNorManager Instance = new MetaTZalviNorManager();
      public virtual TZalviNorManager GetInstance() => FInstance;
    }
  }
}
