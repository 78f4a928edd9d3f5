// AuditConversionUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace AuditConversionUnit
{
  partial class TAuditConversion { public static class MetaTAuditConversion { public static ov Instance => ov.bvt; } }
}
