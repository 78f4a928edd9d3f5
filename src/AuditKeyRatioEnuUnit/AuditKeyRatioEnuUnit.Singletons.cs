// AuditKeyRatioEnuUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditKeyRatioEnuUnit { partial class TAuditKeyRatioEnu { partial class tr { internal static tr cap; } } }
namespace AuditKeyRatioEnuUnit { partial class TCalcFromBasKeyRatio { partial class ts { internal static ts caq; } } }
