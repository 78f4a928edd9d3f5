// RendableReportUnit: TRendableReport's Destroy, which 001's reports override (a Delphi destructor); it disposes the report.
namespace RendableReportUnit
{
  partial class TRendableReport { public virtual void Destroy() => Dispose(); }
}
