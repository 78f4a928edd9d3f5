// MvAssessmentUnit (001): the shared instances of the assessment models' class references (the metaclasses in 001's MvAssesmTopUnit.Metaclasses.cs)
// and the names (ta, tb, sy, tc) the assessment model files give them.
namespace MvAssessmentUnit
{
  partial class TMvAssessmentModel { partial class TMvAssessmentModelMeta { internal static TMvAssessmentModelMeta bzx; } }
  partial class TMvAssessment_Model
  {
    partial class TMvAssessment_ModelMeta { internal static TMvAssessment_ModelMeta bzz; }
    public static class tb { public static TMvAssessment_ModelMeta bzz => TMvAssessment_ModelMeta.bzz; }
  }
  partial class TMvAssessMModel { public static class ta { public static TMvAssessMModelMeta bzy => TMvAssessMModelMeta.bzy; } }
  partial class TMvAssessmentHeadModel { public static class sy { public static TMvAssessmentHeadModelMeta bzw => TMvAssessmentHeadModelMeta.bzw; } }
  partial class TMvAccountingNoteModel { public static class tc { public static TMvAccountingNoteModelMeta caa => TMvAccountingNoteModelMeta.caa; } }
}
