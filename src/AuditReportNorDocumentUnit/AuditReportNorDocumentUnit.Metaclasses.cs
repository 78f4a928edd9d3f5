// AuditReportNorDocumentUnit (001): the instance field of TMvAuditReportNorModel's class reference sc (TMvAuditReportNorModel.Metaclass.cs),
// which the class constructor sets and the model's class methods read.
namespace AuditReportNorDocumentUnit { partial class TMvAuditReportNorModel { partial class sc { public static sc bza; } } }
