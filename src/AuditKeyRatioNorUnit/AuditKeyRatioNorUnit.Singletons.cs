// AuditKeyRatioNorUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditKeyRatioNorUnit { partial class TAuditKeyRatioNor { partial class tn { internal static tn cal; } } }
namespace AuditKeyRatioNorUnit { partial class TCalcFromBasKeyRatio { partial class to { internal static to cam; } } }
