// OwnReportOptionsFormUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace OwnReportOptionsFormUnit
{
  partial class TOwnReportOptionsForm { partial class pj { public static pj bwh; } }
}
