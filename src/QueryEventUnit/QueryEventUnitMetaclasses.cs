// QueryEventUnit: the class references (metaclasses) that the unit's class methods take as Self and no file declares.
using Borland.Delphi;

namespace QueryEventUnit
{
  public partial class TQueryEventManager
  {
    public class h : __na21253d601aa31a4612b438b { public h() { FInstanceTypeHandle = typeof(TQueryEventManager).TypeHandle; } }
  }
}
