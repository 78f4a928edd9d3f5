// AuditReportNorFrameUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace AuditReportNorFrameUnit
{
  partial class TAuditReportNorFrame
  {
    public abstract class Meta : sd { public static new sd Instance => sd.bzb; }
  }
}
