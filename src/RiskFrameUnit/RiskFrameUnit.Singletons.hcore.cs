// RiskFrameUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace RiskFrameUnit { partial class TRiskObj { partial class jq { internal static jq bqs; } } }
