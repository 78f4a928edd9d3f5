// MvWorkPaperUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvWorkPaperUnit
{
  partial class TMvWorkPaperModel { public static new class Meta { public static TMvWorkPaperModel.MetaTMvWorkPaperModel Instance => TMvWorkPaperModel.MetaTMvWorkPaperModel.bpb; } partial class MetaTMvWorkPaperModel { public static MetaTMvWorkPaperModel bpb; } }
}
