// MvWorkPaperUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvWorkPaperUnit
{
  partial class TMvWorkPaperModel { public new class Meta : global::MvWorkPaperUnit.TMvWorkPaperModel.MetaTMvWorkPaperModel { public static readonly new Meta Instance = new Meta(); } }
}
