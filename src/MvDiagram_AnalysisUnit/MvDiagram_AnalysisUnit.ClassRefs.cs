// MvDiagram_AnalysisUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvDiagram_AnalysisUnit
{
  partial class TMvDiagram_AnalysisHead_Model { public static new class MetaTMvDiagram_AnalysisHead_Model { public static TMvDiagram_AnalysisHead_Model.rh Instance => TMvDiagram_AnalysisHead_Model.rh.byf; } partial class rh { public static rh byf; } public static new class Meta { public static rh Instance => rh.byf; } }
  partial class TMvDiagram_AnalysisModel { public static new class Meta { public static TMvDiagram_AnalysisModel.ri Instance => TMvDiagram_AnalysisModel.ri.byg; } public static new class MetaTMvDiagram_AnalysisModel { public static TMvDiagram_AnalysisModel.ri Instance => TMvDiagram_AnalysisModel.ri.byg; } partial class ri { public static ri byg; } }
  partial class TMvDiagram_Analysis_Model { public static new class MetaTMvDiagram_Analysis_Model { public static TMvDiagram_Analysis_Model.rj Instance => TMvDiagram_Analysis_Model.rj.byh; } partial class rj { public static rj byh; } public static new class Meta { public static rj Instance => rj.byh; } }
}
