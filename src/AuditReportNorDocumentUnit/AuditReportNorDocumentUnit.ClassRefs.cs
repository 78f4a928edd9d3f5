// AuditReportNorDocumentUnit (001): the class reference under the name the Norwegian conversion uses (clsType).
namespace AuditReportNorDocumentUnit { partial class TMvAuditReportNorModel { public static sc clsType => sc.bza; } }
