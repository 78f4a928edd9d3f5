// tiPersonLightListUnit: class references (metaclasses) of its classes under the names their callers use.
namespace tiPersonLightListUnit { partial class TtiPersonLight { public new partial class am : Borland.Delphi.__na21253d601aa31a4612b438b { public am() { FInstanceTypeHandle = typeof(TtiPersonLight).TypeHandle; } public static new readonly am Instance = new am(); } } }
// the units' classes whose class constructors TtiPersonLightList and TTiAdministratorInfoList run (nothing to set up)
namespace tiPersonLightListUnit.Units { public sealed class tiPersonLightListUnit { } }
namespace TiAdministratorInfoListUnit.Units { public sealed class TiAdministratorInfoListUnit { } }
