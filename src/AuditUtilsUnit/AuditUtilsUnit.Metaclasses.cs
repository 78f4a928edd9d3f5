// AuditUtilsUnit (001): the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; the static field the code names holds the one instance.
namespace AuditUtilsUnit { partial class TAuditUtils { public partial class li : Borland.Delphi.__na21253d601aa31a4612b438b { public li() { FInstanceTypeHandle = typeof(TAuditUtils).TypeHandle; } public static readonly li bsk = new li(); } } }
