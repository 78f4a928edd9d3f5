// Tests of part 059 (SiChartOfAccountsXml): a chart of accounts built through its template, saved into a .sia
// archive, loaded through the structured-info manager and its XML binding, and the built-in chart table.
using System.IO;
using SiChartOfAccount;
using SiChartOfAccountsTemplateUnit;
using Xunit;
using COA = SiChartOfAccount.Units.SiChartOfAccount;
using COAXml = SiChartOfAccountsXml.Units.SiChartOfAccountsXml;

namespace Tests
{
  public class ChartOfAccountsTests
  {
    static string NewChart(string dir)
    {
      var sia = Path.Combine(dir, "user.sia");
      var t = new TChartOfAccountsTemplate();
      t.SetMetaData("Min kontoplan", COAXml.COATypeUser, 1, "{11111111-2222-3333-4444-555555555555}", "");
      t.AddRow("1910", "Kassa", 7281, 0);
      t.AddRow("2440", "Leverantörsskulder", 7365, 7366);
      t.Save(sia, "user.xml");
      return sia;
    }

    [Fact]
    public void ChartBuiltByTheTemplateIsSavedAndAnAccountFound()
    {
      var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "coa" + System.Guid.NewGuid().ToString("N").Substring(0, 8))).FullName;
      StructuredInfoUnit.TStructuredInfoManager.GetInstance().Init(NewChart(dir));
      var rec = new TChartOfAccountRec();
      Assert.True(COA.FindChartOfAccountDataRec("user.xml", "2440", ref rec));
      Assert.Equal("Leverantörsskulder", rec.AccountName);
      Assert.Equal(7365, rec.Rsv1);
      Assert.Equal(7366, rec.Rsv2);
      Assert.False(COA.FindChartOfAccountDataRec("user.xml", "9999", ref rec));
    }

    [Fact]
    public void ChartXmlIsReadThroughTheBinding()
    {
      var xml = "<structured-info><caption>BAS</caption><meta-data><type>USER</type><sru-file>1</sru-file><guid>{G}</guid></meta-data>"
        + "<table><column-def width-unit=\"mm\"><column><name>account</name><width>17</width></column></column-def>"
        + "<table-data><row><account>1510</account><account-name>Kundfordringar</account-name><sru1>7251</sru1></row></table-data></table></structured-info>";
      var ms = new Borland.Vcl.TMemoryStream();
      var b = System.Text.Encoding.UTF8.GetBytes(xml);
      ms.Write(b, 0, b.Length);
      ms.Position = 0;
      var si = COAXml.LoadStreamChartOfAccountsXml(ms);
      Assert.Equal("BAS", si.Caption);
      Assert.Equal(1, si.Metadata.Srufile);
      Assert.Equal("", si.Metadata.BasedOnGuid);
      Assert.Equal("mm", si.Table.Columndef.Widthunit);
      Assert.Equal(17, si.Table.Columndef[0].Width);
      Assert.Equal("Kundfordringar", si.Table.Tabledata[0].Accountname);
      Assert.Equal(7251, si.Table.Tabledata[0].Sru1);
    }

    [Fact]
    public void BuiltInChartGuidsMapToTheirFiles()
    {
      Assert.Equal(COA.COA_BAS96_EN_FileName, COA.ChartOfAccountGuidToFileName("{7707069B-AD02-43DA-A0C3-4A96D8F9993C}"));
      Assert.Throws<System.Exception>(() => COA.ChartOfAccountGuidToFileName("{00000000-0000-0000-0000-000000000000}"));
    }
  }
}
