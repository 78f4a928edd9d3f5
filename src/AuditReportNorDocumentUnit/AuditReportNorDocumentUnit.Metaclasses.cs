// AuditReportNorDocumentUnit (001): the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; the static field the code names holds the one instance.
namespace AuditReportNorDocumentUnit { partial class TMvAuditReportNorModel { public partial class sc : Borland.Delphi.__na21253d601aa31a4612b438b { public sc() { FInstanceTypeHandle = typeof(TMvAuditReportNorModel).TypeHandle; } public static readonly sc bza = new sc(); } } }
