// ReReportUnit (001): the shared instance that TReReport's class reference sets in its class constructor (not declared).
namespace ReReportUnit { partial class TReReport { partial class vz { public static vz ccx; } } }
