// AuditKeyRatioUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditKeyRatioUnit { partial class TAuditKeyRatioManager { partial class fw { internal static fw bnc; } } }
namespace AuditKeyRatioUnit { partial class TCountryKeyRatio { partial class fy { internal static fy bne; } } }
