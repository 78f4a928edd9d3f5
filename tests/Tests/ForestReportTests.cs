// Tests of part 040's designed reports: a layout stored in the fore.dat archive, loaded and printed by TForestReport.
using System.IO;
using System.Text;
using Borland.Vcl;
using ForestReportUnit;
using Xunit;

namespace Tests
{
  public class ForestReportTests
  {
    const string Layout = "object ForeReport1: TForeReport\r\n  object ForeBody1: TForeBody\r\n    object ForeRow1: TForeRow\r\n    end\r\n    object ForeText1: TForeText\r\n      Caption = 'Balance sheet'\r\n    end\r\n  end\r\nend\r\n";

    [Fact]
    public void LayoutFromTheArchivePrintsItsText()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var dir = Path.Combine(Path.GetTempPath(), "forest_" + System.Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      var manager = TForestManager2.GetInstance();
      manager.InitFiles(dir, "");
      var zip = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile();
      zip.Password = manager.ArchivePassWord();
      zip.Open(Path.Combine(dir, "fore.dat"), false);
      zip.Zip(new MemoryStream(Encoding.Default.GetBytes(Layout)), "balance.for");
      zip.Close();
      var ids = new TObjectList();
      ids.Add(new TReportIdObject("balance.for", ReportTypesUnit.TForestReportFlags.pfDetail));
      var report = new TForestReport(new DataProviderUnit.TDataProvider(), ids, "", false, TForestReport.CompoundReportSignature.None);
      report.InitReport();
      var f = Path.Combine(dir, "out.txt");
      ExportToFile_TabSeparated_Unit.TExportTabSeparatedFile.SendAllPagesToTabSeparatedFile(report, f);
      Assert.Contains("Balance sheet", File.ReadAllText(f));
    }

    // a memo field read from a layout at run time keeps the row spacing and points the layout stores
    [Fact]
    public void MemoFieldReadFromALayoutKeepsItsRowSpacing()
    {
      ForestReportUnit.Units.ForestReportUnit.RegisterForeCtrls(); // as TForestReport does before it reads a layout
      var rpt = new ForestRptUnit.TForeReport(null);
      new TStringStream("object ForeReport1: TForeReport\r\n  object ForeMemoField1: TForeMemoField\r\n    RowSpacing = rs2\r\n    SpacePt = 18\r\n  end\r\nend\r\n").ReadComponentRes(rpt);
      var m = (ForestPrnblUnit.TForeMemoField)rpt.get_Components(0);
      Assert.Equal(ReportTypesUnit.TRowSpacing.rs2, m.RowSpacing);
      Assert.Equal(18, m.SpacePt);
    }
  }
}
