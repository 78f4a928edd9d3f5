// MvWorkPaperUnit: the class references that callers read through a holder (X.h.f): each the class's own metaclass.
namespace MvWorkPaperUnit
{
  partial class TMvWorkPaperModel { public static class hv { public static readonly MetaTMvWorkPaperModel bpb = Meta.Instance; } }
}
