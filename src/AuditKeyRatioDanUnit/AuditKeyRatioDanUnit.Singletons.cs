// AuditKeyRatioDanUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditKeyRatioDanUnit { partial class TAuditKeyRatioDan { partial class tp { internal static tp can; } } }
namespace AuditKeyRatioDanUnit { partial class TCalcFromBasKeyRatio { partial class tq { internal static tq cao; } } }
