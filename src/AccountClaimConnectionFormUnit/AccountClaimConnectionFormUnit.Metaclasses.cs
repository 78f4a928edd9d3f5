// AccountClaimConnectionFormUnit (001): the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; the static field the code names holds the one instance.
namespace AccountClaimConnectionFormUnit { partial class TAccountClaimConnectionsForm { public partial class ki : Borland.Delphi.__na21253d601aa31a4612b438b { public ki() { FInstanceTypeHandle = typeof(TAccountClaimConnectionsForm).TypeHandle; } public static readonly ki brk = new ki(); } } }
namespace AccountClaimConnectionFormUnit { partial class TAccountClaimConnectionsForm { partial class _Class { public static new _Class Instance; } } }
