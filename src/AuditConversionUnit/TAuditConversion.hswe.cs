// AuditConversionUnit (001): the field that the class reference's class constructor sets (its one instance).
namespace AuditConversionUnit { partial class TAuditConversion { partial class ov { public static ov bvt; } } }
