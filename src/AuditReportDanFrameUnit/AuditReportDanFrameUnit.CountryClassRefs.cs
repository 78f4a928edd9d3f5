// AuditReportDanFrameUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace AuditReportDanFrameUnit
{
  partial class TAuditReportDanFrame
  {
    public abstract class ClassRef : mv { public static new mv Instance => mv.btw; }
  }
}
