// 057: the class reference of TMEPModelManager that the model managers' own class references derive from (001, 010, 027 name it).
using Borland.Delphi;

namespace TorvaVio
{
  public abstract partial class TMEPModelManager
  {
    public class __ndb0711e7a195ee77ce18eb08 : __na21253d601aa31a4612b438b
    {
      public static __ndb0711e7a195ee77ce18eb08 __nb235c1e93c71e7796b98d39c = new __ndb0711e7a195ee77ce18eb08();
      public __ndb0711e7a195ee77ce18eb08() { FInstanceTypeHandle = typeof(TMEPModelManager).TypeHandle; }
    }
  }
}

namespace TorvaVio
{
  // Delphi's destructor, that 010's manager overrides: frees the manager.
  public abstract partial class TMEPModelManager { public virtual void Destroy() { Dispose(); } }
}
namespace TorvaVio
{
  // the class-reference base (__Fields) that model managers' class-reference halves derive from
  public abstract partial class TMEPModelManager { public class __Fields : Borland.Delphi.__na21253d601aa31a4612b438b { public static __Fields __Instance = new __Fields(typeof(TMEPModelManager)); public __Fields() { } protected __Fields(System.Type t) : base(t) { } } }
}
