using System;
using System.IO;
using System.Text;
using CYVEVIAZipFileUnit;
using Cyvevia.Engines.ReportCompiler;
using Cyvevia.Engines.ReportCompiler.AjReport;
using Xunit;

namespace Tests
{
	/// <summary>014: a zipped OpenOffice template compiled (CompileFile) into the AjReport layout model (XmlToAjReport) and written as RTF and HTML.</summary>
	public class ReportLayoutTests
	{
		const string Ns = "xmlns:office=\"http://openoffice.org/2000/office\" xmlns:style=\"http://openoffice.org/2000/style\" xmlns:text=\"http://openoffice.org/2000/text\" xmlns:table=\"http://openoffice.org/2000/table\" xmlns:fo=\"http://www.w3.org/1999/XSL/Format\"";

		static string Template(string dir)
		{
			string zip = Path.Combine(dir, "in.sxw");
			IZipFile z = TZipFileFactory.GetZipFile(zip);
			z.Zip(new MemoryStream(Encoding.UTF8.GetBytes("<njab><special-field-addresses/><special-field-formats/></njab>")), "njab.xml");
			z.Zip(new MemoryStream(Encoding.UTF8.GetBytes("<office:document-content " + Ns + "><office:automatic-styles>"
				+ "<style:style style:name=\"P1\" style:family=\"paragraph\"/><style:style style:name=\"T1\" style:family=\"table\"/><style:style style:name=\"C1\" style:family=\"table-column\"><style:properties style:column-width=\"4cm\"/></style:style>"
				+ "<style:style style:name=\"D1\" style:family=\"table-cell\"><style:properties fo:padding=\"0.1cm\" fo:border=\"0.05pt solid #000000\"/></style:style>"
				+ "</office:automatic-styles><office:body><text:p text:style-name=\"P1\">Annual report 2026</text:p>"
				+ "<table:table table:style-name=\"T1\"><table:table-column table:style-name=\"C1\" table:number-columns-repeated=\"2\"/>"
				+ "<table:table-row><table:table-cell table:style-name=\"D1\"><text:p text:style-name=\"P1\">Revenue</text:p></table:table-cell><table:table-cell table:style-name=\"D1\"><text:p text:style-name=\"P1\">1200</text:p></table:table-cell></table:table-row>"
				+ "</table:table></office:body></office:document-content>")), "content.xml");
			z.Zip(new MemoryStream(Encoding.UTF8.GetBytes("<office:document-styles " + Ns + "><office:styles/><office:automatic-styles/><office:master-styles/></office:document-styles>")), "styles.xml");
			z.Close();
			return zip;
		}

		[Fact]
		public void ReportIsWrittenAsRtfAndHtmlWithItsTextAndTableRow()
		{
			string dir = Path.Combine(Path.GetTempPath(), "aj" + Guid.NewGuid());
			Directory.CreateDirectory(dir);
			string zip = Template(dir), rtf = Path.Combine(dir, "out.rtf"), html = Path.Combine(dir, "out.html");

			Assert.True(ReportCompilerManager.INSTANCE.CompileFile(zip, rtf, ReportCompilerManager.iuCA, 1, "F1", 0, "", 0, 1, false));
			new AjXmlReport(new OpenOfficeCompiledDocuments(zip)).generateOutput(new AjHtmlOutputer(html));

			string r = File.ReadAllText(rtf), h = File.ReadAllText(html);
			Assert.StartsWith("{\\rtf1", r);
			Assert.Contains("Annual report 2026", r);
			Assert.Matches(@"\\trowd[\s\S]*Revenue[\s\S]*\\cell[\s\S]*1200[\s\S]*\\row", r);
			Assert.Contains("Annual report 2026", h);
			Assert.Matches(@"<tr>[\s\S]*Revenue[\s\S]*1200[\s\S]*</tr>", h);
			Directory.Delete(dir, true);
		}

		[Fact]
		public void CompileFileRefusesAnInterfaceWithoutTheCaBit()
		{
			string dir = Path.Combine(Path.GetTempPath(), "aj" + Guid.NewGuid());
			Directory.CreateDirectory(dir);
			string zip = Template(dir), rtf = Path.Combine(dir, "out.rtf");
			Exception e = Assert.ThrowsAny<Exception>(() => ReportCompilerManager.INSTANCE.CompileFile(zip, rtf, ReportCompilerManager.iuDC, 1, "F1", 0, "", 0, 1, false));
			Assert.Equal("Unknown address interface.", e.Message);
			Assert.False(File.Exists(rtf));
			Directory.Delete(dir, true);
		}
	}
}
