// MvAssessmentUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvAssessmentUnit
{
  partial class TMvAccountingNoteModel { public static new class Meta { public static TMvAccountingNoteModel.TMvAccountingNoteModelMeta Instance => TMvAccountingNoteModel.TMvAccountingNoteModelMeta.caa; } partial class TMvAccountingNoteModelMeta { public static TMvAccountingNoteModelMeta caa; } }
  partial class TMvAssessMModel { public static new class Meta { public static TMvAssessMModel.TMvAssessMModelMeta Instance => TMvAssessMModel.TMvAssessMModelMeta.bzy; } partial class TMvAssessMModelMeta { public static TMvAssessMModelMeta bzy; } }
  partial class TMvAssessmentHeadModel { public static new class Meta { public static TMvAssessmentHeadModel.TMvAssessmentHeadModelMeta Instance => TMvAssessmentHeadModel.TMvAssessmentHeadModelMeta.bzw; } partial class TMvAssessmentHeadModelMeta { public static TMvAssessmentHeadModelMeta bzw; } }
  partial class TMvAssessmentModel { public static new class Meta { public static TMvAssessmentModel.sz Instance => TMvAssessmentModel.sz.bzx; } }
  partial class TMvCashFlowModel { public static new class Meta { public static TMvCashFlowModel.te Instance => TMvCashFlowModel.te.cac; } partial class te { public static te cac; } }
  partial class TMvKoncernModel { public static new class Meta { public static TMvKoncernModel.tf Instance => TMvKoncernModel.tf.cad; } partial class tf { public static tf cad; } }
  partial class TMvNoteModel { public static new class Meta { public static TMvNoteModel.td Instance => TMvNoteModel.td.cab; } partial class td { public static td cab; } }
}
