// ReReportUnit (001): TReReport's constructor, which the first commit lacks (GetInstance and the class reference create the
// report, and nothing else calls RegisterExportFilters): the report registers its export filters as it is created.
namespace ReReportUnit { partial class TReReport { public TReReport() { RegisterExportFilters(); } } }
