// AuditReportNorDocumentUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace AuditReportNorDocumentUnit
{
  partial class TMvAuditReportNorModel
  {
    public abstract class MetaTMvAuditReportNorModel : sc { public static new sc Instance => sc.bza; }
    public abstract class Meta : MetaTMvAuditReportNorModel { }
  }
}
