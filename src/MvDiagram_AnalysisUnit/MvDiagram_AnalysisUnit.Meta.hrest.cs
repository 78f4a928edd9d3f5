// MvDiagram_AnalysisUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvDiagram_AnalysisUnit
{
  partial class TMvDiagram_Analysis_Model { public new class Meta : global::MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.rj { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvDiagram_AnalysisHead_Model { public new class Meta : global::MvDiagram_AnalysisUnit.TMvDiagram_AnalysisHead_Model.rh { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvDiagram_AnalysisModel { public new class Meta : global::MvDiagram_AnalysisUnit.TMvDiagram_AnalysisModel.ri { public static readonly new Meta Instance = new Meta(); } }
}
