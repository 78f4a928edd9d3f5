// BaseAppStorageUnit (001): the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; the static field the code names holds the one instance.
namespace BaseAppStorageUnit { partial class TBaseAppStorageUnit { public partial class ys : Borland.Delphi.__na21253d601aa31a4612b438b { public ys() { FInstanceTypeHandle = typeof(TBaseAppStorageUnit).TypeHandle; } } } }
