// BureauFlagManagerUnit: class references (metaclasses) of its classes under the names their callers use.
namespace BureauFlagManagerUnit { partial class TBureauFlagManager { public new partial class aq : Borland.Delphi.__na21253d601aa31a4612b438b { public aq() { FInstanceTypeHandle = typeof(TBureauFlagManager).TypeHandle; } public static new readonly aq Instance = new aq(); } } }
namespace BureauFlagManagerUnit { partial class TBureauFlagManager { partial class aq { public static readonly aq io = Instance; } } }
