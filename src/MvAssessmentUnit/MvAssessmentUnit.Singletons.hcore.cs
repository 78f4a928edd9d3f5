// MvAssessmentUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvAssessmentUnit { partial class TMvCashFlowModel { partial class te { internal static te cac; } } }
namespace MvAssessmentUnit { partial class TMvKoncernModel { partial class tf { internal static tf cad; } } }
namespace MvAssessmentUnit { partial class TMvNoteModel { partial class td { internal static td cab; } } }
