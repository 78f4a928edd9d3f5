// MvPlanningUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvPlanningUnit
{
  partial class TMvBudgetPlanningModel { public static new class Meta { public static TMvBudgetPlanningModel.pc Instance => TMvBudgetPlanningModel.pc.bwa; } partial class pc { public static pc bwa; } }
  partial class TMvEngagementLetterModel { public static new class Meta { public static TMvEngagementLetterModel.rd Instance => TMvEngagementLetterModel.rd.byb; } partial class rd { public static rd byb; } }
  partial class TMvEvalEmphasisAndMethodPlanningModel { public static new class Meta { public static TMvEvalEmphasisAndMethodPlanningModel.TMvEvalEmphasisAndMethodPlanningModelMeta Instance => TMvEvalEmphasisAndMethodPlanningModel.TMvEvalEmphasisAndMethodPlanningModelMeta.bzj; } partial class TMvEvalEmphasisAndMethodPlanningModelMeta { public static TMvEvalEmphasisAndMethodPlanningModelMeta bzj; } }
  partial class TMvEvalOfInternalControlPlanningModel { public static new class Meta { public static TMvEvalOfInternalControlPlanningModel.wj Instance => TMvEvalOfInternalControlPlanningModel.wj.cdh; } partial class wj { public static wj cdh; } }
  partial class TMvEvalOfMaterialityAndRiskPlanningModel { public static new class Meta { public static TMvEvalOfMaterialityAndRiskPlanningModel.rn Instance => TMvEvalOfMaterialityAndRiskPlanningModel.rn.byl; } partial class rn { public static rn byl; } }
  partial class TMvEventsAndObservationsPlanning2Model { public partial class ml : MvPlanningUnit.TMvPlanningModel.me { public ml() { FInstanceTypeHandle = typeof(TMvEventsAndObservationsPlanning2Model).TypeHandle; } public static readonly ml btn = new ml(); } public static new class Meta { public static ml Instance => ml.btn; } }
  partial class TMvEventsAndObservationsPlanningModel { public partial class mj : MvPlanningUnit.TMvPlanningModel.me { public mj() { FInstanceTypeHandle = typeof(TMvEventsAndObservationsPlanningModel).TypeHandle; } public static readonly mj btl = new mj(); } public static new class Meta { public static TMvEventsAndObservationsPlanningModel.mj Instance => TMvEventsAndObservationsPlanningModel.mj.btl; } }
  partial class TMvInstructionsPlanningModel { public static new class Meta { public static TMvInstructionsPlanningModel.rf Instance => TMvInstructionsPlanningModel.rf.byd; } partial class rf { public static rf byd; } }
  partial class TMvPlanningModel { public static new class Meta { public static TMvPlanningModel.me Instance => TMvPlanningModel.me.btg; } public static new class MetaTMvPlanningModel { public static TMvPlanningModel.me Instance => TMvPlanningModel.me.btg; } }
  partial class TMvPreparationMeetingModel { public static new class Meta { public static TMvPreparationMeetingModel.oy Instance => TMvPreparationMeetingModel.oy.bvw; } partial class oy { public static oy bvw; } }
  partial class TMvRelationLetterModel { public class rb : MvPlanningUnit.TMvPlanningModel.me { public rb() { FInstanceTypeHandle = typeof(TMvRelationLetterModel).TypeHandle; } public static readonly rb bxz = new rb(); } public static new class Meta { public static TMvRelationLetterModel.rb Instance => TMvRelationLetterModel.rb.bxz; } }
  partial class TMvRiskAnalysisPlanningModel { public static new class Meta { public static TMvRiskAnalysisPlanningModel.TMvRiskAnalysisPlanningModelMeta Instance => TMvRiskAnalysisPlanningModel.TMvRiskAnalysisPlanningModelMeta.bzi; } partial class TMvRiskAnalysisPlanningModelMeta { public static TMvRiskAnalysisPlanningModelMeta bzi; } }
  partial class TMvSelectionPlanningModel { public static new class Meta { public static TMvSelectionPlanningModel.TMvSelectionPlanningModelMeta Instance => TMvSelectionPlanningModel.TMvSelectionPlanningModelMeta.bzl; } partial class TMvSelectionPlanningModelMeta { public static TMvSelectionPlanningModelMeta bzl; } }
  partial class TMvSummaryPlanningModel { public partial class mo : MvPlanningUnit.TMvPlanningModel.me { public mo() { FInstanceTypeHandle = typeof(TMvSummaryPlanningModel).TypeHandle; } public static readonly mo btp = new mo(); } public static new class Meta { public static TMvSummaryPlanningModel.mo Instance => TMvSummaryPlanningModel.mo.btp; } public static new class MetaTMvSummaryPlanningModel { public static mo Instance => mo.btp; } }
}
namespace MvPlanningUnit
{
  partial class TMvBudgetPlanningModel
  {
    /// <summary>The budget grid of the first year's planning budget form (as its notes sit beside it); null when the file has none.</summary>
    public static MvModelUnit.TGridMd GetBudgetGrid(pc Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) => MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, "/root/years[1]/planning/" + Self.HardCodedFormId() + "/budget-grid") as MvModelUnit.TGridMd;
  }
}
