using System.Linq;
using Borland.Delphi;
using Diagram_AnalysisEngineUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 key-ratio graphs: TDiagramAnalysEngine reads the accounts' monthly balances over OleDb (the ledger of AccountReportsTests: 1910 +100 in March 2024).</summary>
    [Collection("Licence")]
    public class Diagram001Tests
    {
        static TDiagramData[] Data(Borland.Vcl.TObjectList l) => Enumerable.Range(0, l.Count).Select(i => (TDiagramData)l[i]).ToArray();

        [Fact]
        public void MonthlyMovementAndRunningBalanceOfTheAccountsAreCharted()
        {
            var (am, fy) = AccountReportsTests.Ledger();
            var moves = Data(TDiagramAnalysEngine.GatherData_Difference_ToDiagram(am, "1910", new TDateTime(2024, 1, 1)));
            Assert.Equal(12, moves.Length);
            Assert.Equal(new[] { 0m, 0m, 100m, 0m }, moves.Take(4).Select(d => (decimal)d.AccSummary));
            Assert.Equal(3, moves[2].MonthNo);
            var totals = Data(TDiagramAnalysEngine.GatherData_Total_ToDiagram(am, "1910", new TDateTime(2024, 1, 1)));
            Assert.Equal(100m, (decimal)totals[11].AccSummary);
            Assert.Equal(0m, (decimal)totals[1].AccSummary);
        }

        [Fact]
        public void MonthsBeforeTheFirstPeriodAreLeftOutButTheBalanceKeepsThem()
        {
            var (am, fy) = AccountReportsTests.Ledger();
            Assert.Equal(8, Data(TDiagramAnalysEngine.GatherData_Difference_ToDiagram(am, "1910", new TDateTime(2024, 5, 1))).Length);
            Assert.Equal(100m, (decimal)Data(TDiagramAnalysEngine.GatherData_Total_ToDiagram(am, "1910", new TDateTime(2024, 5, 1)))[0].AccSummary);
        }

        /// <summary>The period chart (as TDiagramAnalysis.CreateGraph3Md makes it) of accounts whose first period is May
        /// has a point for each of its eight months.</summary>
        [Fact]
        public void PeriodChartOfFewerThanTwelveMonthsHasAPointForEachMonth()
        {
            var (am, fy) = AccountReportsTests.Ledger();
            var chart = TDiagramAnalysEngine.CreatePeriodChartModelList(Audit001.NewFile(), new TGraphSetting(),
                TDiagramAnalysEngine.GatherData_Total_ToDiagram(am, "1910", new TDateTime(2024, 5, 1)));
            Assert.Equal(8, chart.GetModelWithAddress("coordinate-list").ModelCount());
        }

        [Fact]
        public void AnAccountTheLedgerLacksIsAnError_AndNoAccountsGiveNoData()
        {
            var (am, fy) = AccountReportsTests.Ledger();
            Assert.Throws<System.Exception>(() => TDiagramAnalysEngine.GatherData_Difference_ToDiagram(am, "1910,9999", new TDateTime(2024, 1, 1)));
            Assert.Null(TDiagramAnalysEngine.GatherData_Difference_ToDiagram(am, "", new TDateTime(2024, 1, 1)));
        }
    }
}
