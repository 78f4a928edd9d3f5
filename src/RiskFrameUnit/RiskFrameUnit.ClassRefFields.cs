// RiskFrameUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace RiskFrameUnit
{
  partial class TRisk_Frame { partial class MetaTRisk_Frame { public static MetaTRisk_Frame bpm; } }
}
