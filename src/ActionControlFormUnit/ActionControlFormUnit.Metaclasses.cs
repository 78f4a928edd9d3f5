// ActionControlFormUnit (001): the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; the static field the code names holds the one instance.
namespace ActionControlFormUnit { partial class TActionControlForm { public partial class ModuleClass : Borland.Delphi.__na21253d601aa31a4612b438b { public ModuleClass() { FInstanceTypeHandle = typeof(TActionControlForm).TypeHandle; } public static readonly ModuleClass Instance = new ModuleClass(); } } }
namespace ActionControlFormUnit { partial class TActionControlForm { partial class _Class { public static new _Class Instance; } } }
