// MvWorkPaperUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvWorkPaperUnit
{
  partial class TMvWorkPaperModel { partial class MetaTMvWorkPaperModel { public static MetaTMvWorkPaperModel bpb; } }
}
