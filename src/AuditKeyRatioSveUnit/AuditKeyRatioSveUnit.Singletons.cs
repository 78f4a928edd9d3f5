// AuditKeyRatioSveUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditKeyRatioSveUnit { partial class TAuditKeyRatioSve { partial class fx { internal static fx bnd; } } }
namespace AuditKeyRatioSveUnit { partial class TCalcFromBasKeyRatio { partial class tm { internal static tm cak; } } }
