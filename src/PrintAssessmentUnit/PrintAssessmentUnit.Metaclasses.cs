// PrintAssessmentUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintAssessmentUnit
{
  partial class TPrintBaseAssessment
  {
    public class TMetaClass : AuditPrint.TAuditMvPrintout.MetaClass { public TMetaClass() { FInstanceTypeHandle = typeof(TPrintBaseAssessment).TypeHandle; } }
  }
  partial class TPrintAssessmentHead
  {
    public class TMetaClass : AuditPrint.TAuditMvPrintout.MetaClass { public TMetaClass() { FInstanceTypeHandle = typeof(TPrintAssessmentHead).TypeHandle; } public static readonly TMetaClass Instance = new TMetaClass(); }
  }
}
