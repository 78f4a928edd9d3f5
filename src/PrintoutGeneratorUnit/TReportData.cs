// PrintoutGeneratorUnit.TReportData: the report facts TPrintoutGenerator keeps while it prints (the first commit
// declares the record empty; InitReportData fills these fields).
namespace PrintoutGeneratorUnit
{
  partial class TReportData { public string PageSequenceId, ReportId, ReportName; public int PageCount; }
}
