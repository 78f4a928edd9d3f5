// TReportGeneratorManager.Print in the short form 073's SIE report calls (Delphi's default: no renderer type).
namespace ReportGeneratorManagerUnit
{
	partial class TReportGeneratorManager
	{
		public bool Print(ReportTypesUnit.IRendableReportData RendableReport) => Print(RendableReport, null);
	}
}
