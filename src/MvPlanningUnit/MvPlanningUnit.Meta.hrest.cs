// MvPlanningUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvPlanningUnit
{
  partial class TMvEventsAndObservationsPlanningModel { public new class Meta : global::MvPlanningUnit.TMvPlanningModel.me { public Meta() { FInstanceTypeHandle = typeof(TMvEventsAndObservationsPlanningModel).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TMvPreparationMeetingModel { public new class Meta : global::MvPlanningUnit.TMvPreparationMeetingModel.oy { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvSummaryPlanningModel { public new class Meta : global::MvPlanningUnit.TMvPlanningModel.me { public Meta() { FInstanceTypeHandle = typeof(TMvSummaryPlanningModel).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TMvRiskAnalysisPlanningModel { public new class Meta : global::MvPlanningUnit.TMvRiskAnalysisPlanningModel.TMvRiskAnalysisPlanningModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvInstructionsPlanningModel { public new class Meta : global::MvPlanningUnit.TMvInstructionsPlanningModel.rf { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvEventsAndObservationsPlanning2Model { public new class Meta : global::MvPlanningUnit.TMvPlanningModel.me { public Meta() { FInstanceTypeHandle = typeof(TMvEventsAndObservationsPlanning2Model).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TMvEvalOfMaterialityAndRiskPlanningModel { public new class Meta : global::MvPlanningUnit.TMvEvalOfMaterialityAndRiskPlanningModel.rn { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvEvalOfInternalControlPlanningModel { public new class Meta : global::MvPlanningUnit.TMvEvalOfInternalControlPlanningModel.wj { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvEvalEmphasisAndMethodPlanningModel { public new class Meta : global::MvPlanningUnit.TMvEvalEmphasisAndMethodPlanningModel.TMvEvalEmphasisAndMethodPlanningModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvBudgetPlanningModel { public new class Meta : global::MvPlanningUnit.TMvBudgetPlanningModel.pc { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvSelectionPlanningModel { public new class Meta : global::MvPlanningUnit.TMvSelectionPlanningModel.TMvSelectionPlanningModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvRelationLetterModel { public new class Meta : global::MvPlanningUnit.TMvPlanningModel.me { public Meta() { FInstanceTypeHandle = typeof(TMvRelationLetterModel).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
  partial class TMvPlanningModel { public new class Meta : global::MvPlanningUnit.TMvPlanningModel.me { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvEngagementLetterModel { public new class Meta : global::MvPlanningUnit.TMvEngagementLetterModel.rd { public static readonly new Meta Instance = new Meta(); } }
}
