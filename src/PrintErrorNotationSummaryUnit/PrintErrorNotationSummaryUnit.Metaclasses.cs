// PrintErrorNotationSummaryUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintErrorNotationSummaryUnit
{
  partial class TPrintErrorNotationSummary
  {
    public class MetaTPrintErrorNotationSummary : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTPrintErrorNotationSummary() { FInstanceTypeHandle = typeof(TPrintErrorNotationSummary).TypeHandle; } public static readonly MetaTPrintErrorNotationSummary Instance = new MetaTPrintErrorNotationSummary(); }
  }
}
