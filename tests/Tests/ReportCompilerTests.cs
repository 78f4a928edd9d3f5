using System;
using System.IO;
using System.Text;
using CYVEVIAZipFileUnit;
using Cyvevia.Engines.ReportCompiler;
using Xunit;

namespace Tests
{
	/// <summary>014: compiled OpenOffice documents read from a zipped template and written back as a zip.</summary>
	public class ReportCompilerTests
	{
		[Fact]
		public void CompiledDocumentsAreWrittenIntoTheOutputZip()
		{
			string dir = Path.Combine(Path.GetTempPath(), "rc" + Guid.NewGuid()), inZip = Path.Combine(dir, "in.sxw"), outZip = Path.Combine(dir, "out.sxw");
			Directory.CreateDirectory(dir);
			IZipFile z = TZipFileFactory.GetZipFile(inZip);
			z.Zip(new MemoryStream(Encoding.UTF8.GetBytes("<office:document-content xmlns:office=\"http://openoffice.org/2000/office\"><office:body>Ann</office:body></office:document-content>")), "content.xml");
			z.Zip(new MemoryStream(Encoding.UTF8.GetBytes("<office:document-styles xmlns:office=\"http://openoffice.org/2000/office\"/>")), "styles.xml");
			z.Close();

			var Docs = new OpenOfficeCompiledDocuments(inZip);
			Docs.Content.DocumentElement.FirstChild.InnerText = "Ann Berg";
			new OpenOfficeExportFilter(new FileInfo(outZip)).export(Docs);

			var Out = new OpenOfficeCompiledDocuments(outZip);
			Assert.Equal("Ann Berg", Out.Content.DocumentElement.InnerText);
			Assert.Equal("document-styles", Out.Styles.DocumentElement.LocalName);
			Directory.Delete(dir, true);
		}
	}
}
