// MvDiagram_AnalysisFrameUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvDiagram_AnalysisFrameUnit
{
  partial class TMvDiagram_AnalysisFrame { public new class Meta : global::Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 { public Meta() { FInstanceTypeHandle = typeof(TMvDiagram_AnalysisFrame).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
}
