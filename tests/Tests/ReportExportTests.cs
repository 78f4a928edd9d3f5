// Tests of part 040 (AlreVia): a code-built report exported to tab-separated text, RTF and PDF.
using System.IO;
using AlreVia;
using ReportTypesUnit;
using Xunit;

namespace Tests
{
  public class ReportExportTests
  {
    // A code-built report: its body prints two rows (Body runs when the report is initialised).
    class AccountsReport : TCyveviaReport
    {
      public AccountsReport() : base(new DataProviderUnit.TDataProvider(), "Accounts") { }
      public override void Body()
      {
        TextPrint("Cash", 10, "", TTabAlignment.tabLeft);
        TextPrint("125", 80, "", TTabAlignment.tabLeft);
        NewRow();
        TextPrint("Bank", 10, "", TTabAlignment.tabLeft);
        NewRow();
      }
    }

    static TCyveviaReport Report()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var r = new AccountsReport();
      r.InitReport();
      return r;
    }

    static string Temp(string ext) => Path.Combine(Path.GetTempPath(), "report_" + System.Guid.NewGuid().ToString("N") + ext);

    [Fact]
    public void TabSeparatedExportWritesOneLinePerRowWithTabsBetweenColumns()
    {
      var f = Temp(".txt");
      ExportToFile_TabSeparated_Unit.TExportTabSeparatedFile.SendAllPagesToTabSeparatedFile(Report(), f);
      var lines = File.ReadAllLines(f);
      Assert.Contains("Cash\t125", lines);
      Assert.Contains("Bank", lines);
    }

    [Fact]
    public void RtfExportWritesAnRtfDocumentWithTheText()
    {
      var f = Temp(".rtf");
      ExportAsRtfUnit.TExportRtf.SendAllPagesToRtfFile(Report(), f);
      var text = File.ReadAllText(f);
      Assert.StartsWith("{\\rtf", text);
      Assert.Contains("Cash", text);
    }

    [Fact]
    public void RtfExportOfAFormLayoutWithoutAReportWritesNoFile()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var f = Temp(".rtf");
      ExportAsRtfUnit.TExportRtf.SendAllPagesToRtfFile(new FormLayoutUnit.TFormLayout(new DataProviderUnit.TDataProvider()), f);
      Assert.False(File.Exists(f));
    }

    [Fact]
    public void PdfExportWritesAPdfFile()
    {
      var f = Temp(".pdf");
      var options = new PdfGeneratorUnit.TPdfExportOptions(new PdfExportSettingsUnit.TPdfExportSettings { FileName = f });
      new PdfGeneratorUnit.TPdfGenerator().Execute(Report(), options);
      Assert.StartsWith("%PDF", File.ReadAllText(f));
    }

    // with e-mail on (SMTP activated) a new PDF settings object starts with the e-mail choices the last one stored
    [Fact]
    public void PdfSettingsReadBackTheEMailChoicesStoredOnDispose()
    {
      var settings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
      settings.WriteBool("SMTP", "Activated", true);
      try
      {
        new PdfExportSettingsUnit.TPdfExportSettings { EMailFile = true, RemoveFileAfterEMail = true }.Dispose();
        var back = new PdfExportSettingsUnit.TPdfExportSettings { SaveSettingsOnDestroy = false };
        Assert.True(back.EMailFile && back.RemoveFileAfterEMail);
      }
      finally
      {
        new PdfExportSettingsUnit.TPdfExportSettings { EMailFile = false, RemoveFileAfterEMail = false }.Dispose();
        settings.WriteBool("SMTP", "Activated", false);
      }
    }

    [Fact]
    public void TrimmedSplitMovesAWordThatDoesNotFitAfterATabToTheNextLine()
    {
      var lines = new MemoTextSplitUnit.TMemoLines();
      var canvas = new Borland.Vcl.TCanvas();
      canvas.Font.Height = -11; // 7 pixels a character; the tab stop is at 56
      var split = System.Threading.Tasks.Task.Run(() => lines.TextSplit(canvas, "A\tB", 60, true));
      Assert.True(split.Wait(10000));
      Assert.Equal(2, lines.Count);
    }
  }
}
