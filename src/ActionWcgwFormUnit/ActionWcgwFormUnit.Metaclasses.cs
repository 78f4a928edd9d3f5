// ActionWcgwFormUnit (001): the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; the static field the code names holds the one instance.
namespace ActionWcgwFormUnit { partial class TActionWcgwForm { public partial class ModuleClass : Borland.Delphi.__na21253d601aa31a4612b438b { public ModuleClass() { FInstanceTypeHandle = typeof(TActionWcgwForm).TypeHandle; } } } }
namespace ActionWcgwFormUnit { partial class TActionWcgwForm { partial class _Class { public static new _Class Instance; } } }
