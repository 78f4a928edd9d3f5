// DorviLio: the register system manager's class reference under the names its callers use, and the
// singleton field of its metaclass half.
namespace DorviLio
{
  partial class TAkRegSystemManager
  {
    partial class MetaAkRegSystemManager { public static MetaAkRegSystemManager fmAkRegSystemManager; }
    public class MetaTAkRegSystemManager : MetaAkRegSystemManager { public static new readonly MetaTAkRegSystemManager Instance = new MetaTAkRegSystemManager(); }
  }
}
