// AuditConversionUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditConversionUnit { partial class TAuditConversion { partial class ov { internal static ov bvt; } } }
