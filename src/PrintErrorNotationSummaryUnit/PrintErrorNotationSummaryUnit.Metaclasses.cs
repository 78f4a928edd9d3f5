// PrintErrorNotationSummaryUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintErrorNotationSummaryUnit
{
  partial class TPrintErrorNotationSummary
  {
    public class MetaTPrintErrorNotationSummary : AuditPrint.TAuditMvPrintout.MetaClass { public MetaTPrintErrorNotationSummary() { FInstanceTypeHandle = typeof(TPrintErrorNotationSummary).TypeHandle; } public static readonly MetaTPrintErrorNotationSummary Instance = new MetaTPrintErrorNotationSummary(); }
  }
}
