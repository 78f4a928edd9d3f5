// WPTemplateManagerUnit: the class references (metaclasses) that the unit's class methods take as Self and no file declares.
using Borland.Delphi;

namespace WPTemplateManagerUnit
{
  public partial class TWPTemplateManager
  {
    public class j : __na21253d601aa31a4612b438b { public j() { FInstanceTypeHandle = typeof(TWPTemplateManager).TypeHandle; } }
  }
}
