// PrintDiagram_AnalysisUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintDiagram_AnalysisUnit
{
  partial class TPrintDiagram_Analysis
  {
    public class TMeta : AuditPrint.TAuditMvPrintout.MetaClass { public TMeta() { FInstanceTypeHandle = typeof(TPrintDiagram_Analysis).TypeHandle; } public static readonly TMeta Instance = new TMeta(); }
  }
  partial class TPrintDiagram_AnalysisHead
  {
    public class TMeta : AuditPrint.TAuditMvPrintout.MetaClass { public TMeta() { FInstanceTypeHandle = typeof(TPrintDiagram_AnalysisHead).TypeHandle; } public static readonly TMeta Instance = new TMeta(); }
  }
}
