// TrackingXml: the class references' singletons (bh, bi), the names TrackingXml's unit initialiser registers.
namespace TrackingXml
{
  partial class TTrackingEventXml { partial class w { public static w bh; } public static class MetaTrackingEventXml { public static w fmTrackingEventXml { get { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(w).TypeHandle); return w.bh; } } } }
  partial class TTrackingXml { partial class x { public static x bi; } }
}
