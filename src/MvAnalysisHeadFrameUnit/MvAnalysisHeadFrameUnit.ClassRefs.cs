// MvAnalysisHeadFrameUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvAnalysisHeadFrameUnit
{
  partial class TMvAnalysisHeadFrame { public static new class Meta { public static TMvAnalysisHeadFrame.pg Instance => TMvAnalysisHeadFrame.pg.bwe; } partial class pg { public static pg bwe; } }
}
