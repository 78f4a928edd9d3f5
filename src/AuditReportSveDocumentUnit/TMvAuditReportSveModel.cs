// AuditReportSveDocumentUnit (001): the Swedish audit report's class reference names its group and form id as the Danish
// and Norwegian reports' do; the report's data lies under <year>report-data/audit-report-data.
namespace AuditReportSveDocumentUnit
{
  partial class TMvAuditReportSveModel { partial class ld { public override string GroupString() => "report-data"; public override string HardCodedFormId() => "audit-report-data"; } }
}
