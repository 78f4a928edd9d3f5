// MvAnalysisHeadUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvAnalysisHeadUnit
{
  partial class TMvAnalysisHeadModel { partial class pf { public static pf bwd; } public static new class Meta { public static pf Instance => pf.bwd; } } // its own, not the routine description's
}
