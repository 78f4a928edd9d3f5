// MvAssessmentUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvAssessmentUnit
{
  partial class TMvAssessmentModel
  {
    public class sz : TMvAssessmentModelMeta { public sz() { FInstanceTypeHandle = typeof(TMvAssessmentModel).TypeHandle; } public static readonly sz bzx = new sz(); }
  }
}
namespace MvAssessmentUnit
{
  partial class TMvCashFlowModel
  {
    public abstract class tb : TMvAssessment_Model.TMvAssessment_ModelMeta { public tb() { FInstanceTypeHandle = typeof(TMvCashFlowModel).TypeHandle; } }
  }
  partial class TMvNoteModel
  {
    public abstract class tb : TMvAssessment_Model.TMvAssessment_ModelMeta { public tb() { FInstanceTypeHandle = typeof(TMvNoteModel).TypeHandle; } }
  }
  partial class TMvKoncernModel
  {
    public abstract class tb : TMvAssessment_Model.TMvAssessment_ModelMeta { public tb() { FInstanceTypeHandle = typeof(TMvKoncernModel).TypeHandle; } }
  }
}
