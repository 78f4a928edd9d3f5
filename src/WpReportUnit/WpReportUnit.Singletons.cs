// WpReportUnit (001): the shared instance that TWpReport's class reference sets in its class constructor (not declared).
namespace WpReportUnit { partial class TWpReport { partial class wa { public static wa ccy; } } }
