// MvAssessmentUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvAssessmentUnit
{
  partial class TMvAssessmentModel
  {
    public class sz : AuditFormMdUnit.TAuditFormMd.gb { public sz() { FInstanceTypeHandle = typeof(TMvAssessmentModel).TypeHandle; } public static readonly sz bzx = new sz(); }
  }
}
