// AuditBasicUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace AuditBasicUnit
{
  partial class TCustomerExtensions { public static class MetaClass { public static MetaTCustomerExtensions Instance => MetaTCustomerExtensions.bpl; } public static class TMeta { public static MetaTCustomerExtensions Instance => MetaTCustomerExtensions.bpl; } }
}
