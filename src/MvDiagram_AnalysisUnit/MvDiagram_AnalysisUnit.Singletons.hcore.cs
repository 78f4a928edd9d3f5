// MvDiagram_AnalysisUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvDiagram_AnalysisUnit { partial class TMvDiagram_AnalysisModel { partial class ri { internal static ri byg; } } }
namespace MvDiagram_AnalysisUnit { partial class TMvDiagram_Analysis_Model { partial class rj { internal static rj byh; } } }
