// MvAnalysisHeadFrameUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvAnalysisHeadFrameUnit
{
  partial class TMvAnalysisHeadFrame { public new class Meta : global::MvAnalysisHeadFrameUnit.TMvAnalysisHeadFrame.pg { public static readonly new Meta Instance = new Meta(); } }
}
