// SelectAuditStepPrintoutOptionsFormUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace SelectAuditStepPrintoutOptionsFormUnit
{
  partial class TSelectAuditStepPrintoutOptions { partial class ua { public static ua cay = new ua(); } }
}
