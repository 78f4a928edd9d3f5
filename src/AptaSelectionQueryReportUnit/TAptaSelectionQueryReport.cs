// 027: the work-paper frame (001) names TAptaSelectionQueryReport's class reference by another name and passes the
// report and message by ref; this forwards to GenerateReport.
namespace AptaSelectionQueryReportUnit
{
	public partial class TAptaSelectionQueryReport
	{
		public class __nbfd3a66c4931cb689aa6e227 : n { public static readonly __nbfd3a66c4931cb689aa6e227 __nb235c1e93c71e7796b98d39c = new __nbfd3a66c4931cb689aa6e227(); }
		public static bool GenerateReport(__nbfd3a66c4931cb689aa6e227 Self, TaStatementUnit.ITaNotifyApp AppData, GarvoLia.TAptaSelectionQuery Query, TaStatementUnit.TTaStatementExecuteOptions ExecuteOptions, ref ReportTypesUnit.IRendableReportData Report, ref string ErrorMsg)
			=> GenerateReport(Self, AppData, Query, ExecuteOptions, out Report, out ErrorMsg);
	}
}
