/*
 * Writes a compiled document set into the zip package at the output file. It adds styles.xml, then
 * content.xml, then the Pictures entry copied from the package named by FileUrl, and finally
 * closes the archive. Each document is written unindented in ISO-8859-1 to a memory stream, which
 * is rewound and passed to the zip object.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using CYVEVIAZipFileUnit;
using Borland.Vcl;
using Cyvevia.Engines.ReportCompiler;

namespace Cyvevia.Engines.ReportCompiler
{
	/// <summary>
	/// Used to create the Open Office compiled documents file
	/// </summary>
	public class OpenOfficeExportFilter : CompilerExportFilterInterface
	{
		internal FileInfo outFile;
		internal IZipFile zf;

		public OpenOfficeExportFilter(FileInfo f)
		{
			outFile = f;
			zf = TZipFileFactory.GetZipFile(f.FullName);
		}


		public virtual void export(OpenOfficeCompiledDocuments compiledDocs)
		{
			MemoryStream mem = new MemoryStream();
			XmlTextWriter xmlOut = new XmlTextWriter(mem, Encoding.GetEncoding("ISO-8859-1"));
			xmlOut.Formatting = Formatting.None;
			compiledDocs.Styles.PreserveWhitespace = true;
			compiledDocs.Styles.WriteContentTo(xmlOut);
			// Flush before rewinding so that every written byte is in mem when Zip reads it.
			xmlOut.Flush();

			mem.Position = 0;
			zf.Zip(mem, "styles.xml");
			// Closing the writer also closes mem, so it must come after Zip has read the stream.
			xmlOut.Close();

			mem = new MemoryStream();
			xmlOut = new XmlTextWriter(mem, Encoding.GetEncoding("ISO-8859-1"));
			xmlOut.Formatting = Formatting.None;
			compiledDocs.Content.PreserveWhitespace = true;
			compiledDocs.Content.WriteContentTo(xmlOut);
			xmlOut.Flush();

			mem.Position = 0;
			zf.Zip(mem, "content.xml");
			xmlOut.Close();

			MakeCopyOfPictures(compiledDocs.FileUrl);
			zf.Close();
		}


		private void MakeCopyOfPictures(Uri zipFileUrl)
		{
			if (zipFileUrl == null)
				return;

			try
			{
				// LocalPath is unescaped, so a path with spaces reaches the factory as on disk.
				IZipFile zipFileObject = TZipFileFactory.GetZipFile(zipFileUrl.LocalPath);
				if (zipFileObject.EntryExists("Pictures/"))
				{
					MemoryStream inflatedStream = new MemoryStream();
					zipFileObject.UnZip(inflatedStream, "Pictures/");
					inflatedStream.Position = 0;
					zf.Zip(inflatedStream, "Pictures/");
				}
			}
			catch (Exception e)
			{
                Console.WriteLine(e.StackTrace);
			}
		}
	}
}
