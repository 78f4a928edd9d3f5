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
			return Template(dir, "<style:style style:name=\"P1\" style:family=\"paragraph\"/><style:style style:name=\"T1\" style:family=\"table\"/><style:style style:name=\"C1\" style:family=\"table-column\"><style:properties style:column-width=\"4cm\"/></style:style>"
				+ "<style:style style:name=\"D1\" style:family=\"table-cell\"><style:properties fo:padding=\"0.1cm\" fo:border=\"0.05pt solid #000000\"/></style:style>",
				"<text:p text:style-name=\"P1\">Annual report 2026</text:p>"
				+ "<table:table table:style-name=\"T1\"><table:table-column table:style-name=\"C1\" table:number-columns-repeated=\"2\"/>"
				+ "<table:table-row><table:table-cell table:style-name=\"D1\"><text:p text:style-name=\"P1\">Revenue</text:p></table:table-cell><table:table-cell table:style-name=\"D1\"><text:p text:style-name=\"P1\">1200</text:p></table:table-cell></table:table-row>"
				+ "</table:table>");
		}

		static string Template(string dir, string styles, string body, string masterStyles = "")
		{
			string zip = Path.Combine(dir, "in.sxw");
			IZipFile z = TZipFileFactory.GetZipFile(zip);
			z.Zip(new MemoryStream(Encoding.UTF8.GetBytes("<njab><special-field-addresses/><special-field-formats/></njab>")), "njab.xml");
			z.Zip(new MemoryStream(Encoding.UTF8.GetBytes("<office:document-content " + Ns + "><office:automatic-styles>" + styles
				+ "</office:automatic-styles><office:body>" + body + "</office:body></office:document-content>")), "content.xml");
			z.Zip(new MemoryStream(Encoding.UTF8.GetBytes("<office:document-styles " + Ns + "><office:styles/><office:automatic-styles><style:page-master style:name=\"pm1\"/></office:automatic-styles><office:master-styles>" + masterStyles + "</office:master-styles></office:document-styles>")), "styles.xml");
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

		/// <summary>A page header whose paragraph names a style that the styles part lacks: the compile fails, not a report without its header.</summary>
		[Fact]
		public void CompileFileFailsWhenThePageHeaderCannotBeBuilt()
		{
			string dir = Path.Combine(Path.GetTempPath(), "aj" + Guid.NewGuid());
			Directory.CreateDirectory(dir);
			string zip = Template(dir, "<style:style style:name=\"P1\" style:family=\"paragraph\"/>", "<text:p text:style-name=\"P1\">Revenue</text:p>",
				"<style:master-page style:name=\"Standard\" style:page-master-name=\"pm1\"><style:header><text:p text:style-name=\"P1\">Annual report 2026</text:p></style:header></style:master-page>"), rtf = Path.Combine(dir, "out.rtf");
			Assert.ThrowsAny<NullReferenceException>(() => ReportCompilerManager.INSTANCE.CompileFile(zip, rtf, ReportCompilerManager.iuCA, 1, "F1", 0, "", 0, 1, false));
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

		/// <summary>A paragraph style with a left and first-line indent, and a line with a tab, written as HTML over an
		/// earlier output file of the same name.</summary>
		[Fact]
		public void HtmlReplacesAnEarlierFileAndWritesTabbedLinesAndIndentsInCm()
		{
			string dir = Path.Combine(Path.GetTempPath(), "aj" + Guid.NewGuid());
			Directory.CreateDirectory(dir);
			string zip = Template(dir, "<style:style style:name=\"P1\" style:family=\"paragraph\"><style:properties fo:margin-left=\"2cm\" fo:text-indent=\"1cm\"/></style:style>",
				"<text:p text:style-name=\"P1\">Revenue<text:tab-stop/>1200</text:p>"), html = Path.Combine(dir, "out.html");
			File.WriteAllText(html, "last year's report");

			new AjXmlReport(new OpenOfficeCompiledDocuments(zip)).generateOutput(new AjHtmlOutputer(html));

			string h = File.ReadAllText(html);
			Assert.DoesNotContain("last year's report", h);
			Assert.Matches(@"<p id=""p1"">[\s\S]*>Revenue</td>[\s\S]*>1200</td>[\s\S]*</p>", h);
			Assert.Contains("margin-left: 2cm;", h);
			Assert.Contains("text-indent: 1cm;", h);
			Directory.Delete(dir, true);
		}

		[Fact]
		public void RtfWritesOneAndAHalfAndDoubleLineSpacing()
		{
			string dir = Path.Combine(Path.GetTempPath(), "aj" + Guid.NewGuid());
			Directory.CreateDirectory(dir);
			string zip = Template(dir, "<style:style style:name=\"P1\" style:family=\"paragraph\"><style:properties fo:line-height=\"150%\"/></style:style><style:style style:name=\"P2\" style:family=\"paragraph\"><style:properties fo:line-height=\"200%\"/></style:style>",
				"<text:p text:style-name=\"P1\">Revenue</text:p><text:p text:style-name=\"P2\">Costs</text:p>"), rtf = Path.Combine(dir, "out.rtf");

			Assert.True(ReportCompilerManager.INSTANCE.CompileFile(zip, rtf, ReportCompilerManager.iuCA, 1, "F1", 0, "", 0, 1, false));

			string r = File.ReadAllText(rtf);
			Assert.Matches(@"\\sl360\\slmult1\{[^}]*Revenue\}", r);
			Assert.Matches(@"\\sl480\\slmult1\{[^}]*Costs\}", r);
			Directory.Delete(dir, true);
		}

		[Fact]
		public void CompileFileFailsWhenTheRtfFileCannotBeCreated()
		{
			string dir = Path.Combine(Path.GetTempPath(), "aj" + Guid.NewGuid());
			Directory.CreateDirectory(dir);
			string zip = Template(dir), rtf = Path.Combine(dir, "missing", "out.rtf");
			Assert.ThrowsAny<IOException>(() => ReportCompilerManager.INSTANCE.CompileFile(zip, rtf, ReportCompilerManager.iuCA, 1, "F1", 0, "", 0, 1, false));
			Directory.Delete(dir, true);
		}

		/// <summary>A table of contents built from a heading style that the template lists at outline level 2.</summary>
		[Fact]
		public void TableOfContentEntryTakesTheOutlineLevelOfItsSourceStyle()
		{
			string dir = Path.Combine(Path.GetTempPath(), "aj" + Guid.NewGuid());
			Directory.CreateDirectory(dir);
			string zip = Template(dir, "<style:style style:name=\"Heading 2\" style:family=\"paragraph\"/>",
				"<text:table-of-content><text:table-of-content-source text:outline-level=\"3\" text:use-index-source-styles=\"true\">"
				+ "<text:index-source-styles text:outline-level=\"2\"><text:index-source-style text:style-name=\"Heading 2\"/></text:index-source-styles>"
				+ "</text:table-of-content-source></text:table-of-content>"
				+ "<text:p text:style-name=\"Heading 2\"><text:bookmark-start text:name=\"sales\"/>Sales<text:bookmark-end text:name=\"sales\"/></text:p>"), rtf = Path.Combine(dir, "out.rtf");

			Assert.True(ReportCompilerManager.INSTANCE.CompileFile(zip, rtf, ReportCompilerManager.iuCA, 1, "F1", 0, "", 0, 1, false));

			Assert.Matches(@"\\fldrslt\{\\pard\\plain\\li200[^}]*? Sales", File.ReadAllText(rtf));
			Directory.Delete(dir, true);
		}
	}
}
