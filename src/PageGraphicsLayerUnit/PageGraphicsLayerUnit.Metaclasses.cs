// The class reference (metaclass) that the first commit names without declaring.
namespace PageGraphicsLayerUnit { partial class TPageGraphicsLayer { public new partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TPageGraphicsLayer).TypeHandle; } public static MetaClass Instance = new MetaClass(); } } }
