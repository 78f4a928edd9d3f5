// MvAssessmentUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvAssessmentUnit { partial class TMvAssessmentModel { partial class TMvAssessmentModelMeta { internal static TMvAssessmentModelMeta bzx; } } }
namespace MvAssessmentUnit { partial class TMvAssessment_Model { partial class TMvAssessment_ModelMeta { internal static TMvAssessment_ModelMeta bzz; } } }
