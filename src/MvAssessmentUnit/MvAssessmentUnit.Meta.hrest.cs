// MvAssessmentUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvAssessmentUnit
{
  partial class TMvNoteModel { public new class Meta : global::MvAssessmentUnit.TMvNoteModel.td { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvKoncernModel { public new class Meta : global::MvAssessmentUnit.TMvKoncernModel.tf { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvCashFlowModel { public new class Meta : global::MvAssessmentUnit.TMvCashFlowModel.te { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvAssessmentHeadModel { public new class Meta : global::MvAssessmentUnit.TMvAssessmentHeadModel.TMvAssessmentHeadModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvAssessMModel { public new class Meta : global::MvAssessmentUnit.TMvAssessMModel.TMvAssessMModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvAccountingNoteModel { public new class Meta : global::MvAssessmentUnit.TMvAccountingNoteModel.TMvAccountingNoteModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvAssessmentModel { public new class Meta : global::MvAssessmentUnit.TMvAssessmentModel.sz { public static readonly new Meta Instance = new Meta(); } }
}
