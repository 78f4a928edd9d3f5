// RePrintAuditStepUnit (001): the class reference's instance field (set by its class constructor) and SelectPrintout/Print in
// the class-method form (Self first) that the audit step view calls.
using SelectAuditStepPrintoutOptionsFormUnit;

namespace RePrintAuditStepUnit
{
  partial class TAuditStepReport
  {
    public static bool SelectPrintout(ty Self, ref TAuditStepPrintoutOptions Options) => SelectPrintout(ref Options);
    public static void Print(ty Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post, TAuditStepPrintoutOptions Options, CyveviaSystemTypes.TReportBehaviour ReportBehaviour, int NoOfPrintOuts) =>
      Print(AppStorageUnit, Post, Options, ReportBehaviour, NoOfPrintOuts);
  }
}
