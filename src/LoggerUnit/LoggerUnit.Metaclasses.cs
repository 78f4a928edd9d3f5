// LoggerUnit: class references (metaclasses) of its classes under the names their callers use.
namespace LoggerUnit
{
  partial class TLogger { public new partial class dn : Borland.Delphi.__na21253d601aa31a4612b438b { public dn() { FInstanceTypeHandle = typeof(TLogger).TypeHandle; } public static new readonly dn Instance = new dn(); } }
}
namespace LoggerUnit
{
  partial class TLogger { partial class dn { public static readonly dn lk = Instance; } public static readonly dn __uGLOBALLOG = dn.lk; }
}
