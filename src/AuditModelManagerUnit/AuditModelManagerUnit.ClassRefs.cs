// AuditModelManagerUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace AuditModelManagerUnit
{
  partial class TAuditModelManager { public static class Meta { public static ft Instance => ft.bmz; } public static class MetaTAuditModelManager { public static ft Instance => ft.bmz; } }
}
