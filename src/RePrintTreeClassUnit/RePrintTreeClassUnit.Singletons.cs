// RePrintTreeClassUnit (001): the shared instances that the print nodes' class references set in their class constructors
// (the heirs name bpi as their parent); the first commit does not declare the fields.
namespace RePrintTreeClassUnit
{
  partial class TRePrintNode { partial class MetaTRePrintNode { public static MetaTRePrintNode bpi; } }
  partial class TAuditFormPrintNode { partial class MetaTAuditFormPrintNode { public static MetaTAuditFormPrintNode bph; } }
}
