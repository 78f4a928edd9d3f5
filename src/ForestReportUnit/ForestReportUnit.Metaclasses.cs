// The class references (metaclasses) that the first commit names without declaring.
namespace ForestPrnblUnit { partial class EForeException { public new partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(EForeException).TypeHandle; } public static MetaClass Instance = new MetaClass(); } } }
