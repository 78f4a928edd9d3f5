// PrintOverallAuditStrategyUnit (001): the shared instance that TOverallAuditStrategySVE's class reference sets in its class
// constructor (not declared).
namespace PrintOverallAuditStrategyUnit { partial class TOverallAuditStrategySVE { partial class rp { public static rp byn; } } }
