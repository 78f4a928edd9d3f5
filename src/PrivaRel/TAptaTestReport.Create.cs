// 027: the constructor that TAptaTestReport's factory shell and GenerateAptaTestReport/GenerateAptaTestHits call; the first
// commit lacks it. JustCalculateHits: the report is built only to count the hits.
using TaStatementUnit;

namespace AptaTestReportUnit
{
	public partial class TAptaTestReport
	{
		public TAptaTestReport(ITaNotifyApp AppData, AptaTestTypesUnit.TAptaTestQueries AptaQueries, bool JustCalculateHits) : base(AppData, default(TTaStatementExecuteOptions), "", "")
		{
			FAppData = AppData; FAptaQueries = AptaQueries; FJustCalculateHits = JustCalculateHits;
		}
	}
}
