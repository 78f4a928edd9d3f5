using System.Linq;
using MvPlanningUnit;
using ReportGeneratorManagerUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 printing and export: the report's export filters (TReReport.RegisterExportFilters) and a document's node in the print tree.</summary>
    [Collection("Licence")]
    public class Print001Tests
    {
        [Fact]
        public void ReportOffersRtfWordExcelTabSeparatedAndPdfExports()
        {
            Audit001.NewFile();
            var m = TReportGeneratorManager.GetInstance();
            var kinds = Enumerable.Range(0, m.ExportMethodCount).Select(i => m.get_ExportMethod(i).GetType()).ToList();
            foreach (var t in new[] { typeof(ExportAsRtfUnit.TExportRtf), typeof(ExportToWordUnit.TExportWord), typeof(ExportToExcelUnit.TExportExcel),
                typeof(ExportToFile_TabSeparated_Unit.TExportTabSeparatedFile), typeof(ExportToClipboard_TabSeparated_Unit.TExportTabSeparatedInClipboard), typeof(PdfGeneratorUnit.TPdfGenerator) })
                Assert.Contains(t, kinds);
            Assert.False(ExportAsRtfUnit.TExportRtf.OnAppHasSpecialExport(null));
        }

    }
}
