// MvAnalysisHeadUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvAnalysisHeadUnit
{
  partial class TMvAnalysisHeadModel { public new class Meta : global::MvAnalysisHeadUnit.TMvAnalysisHeadModel.pf { public static readonly new Meta Instance = new Meta(); } }
}
