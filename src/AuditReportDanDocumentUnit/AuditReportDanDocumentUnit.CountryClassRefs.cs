// AuditReportDanDocumentUnit (001): the class references of its classes under the names the country navigation trees (CountrySpecific*) use;
// each stands for the class' own class reference (abstract, so the class keeps its own).
namespace AuditReportDanDocumentUnit
{
  partial class TMvAuditReportDanModel
  {
    public abstract class ClassRef : mu { public static new mu Instance => mu.btv; }
  }
}
