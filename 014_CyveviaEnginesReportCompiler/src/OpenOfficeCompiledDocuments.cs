/*
 * Opens an OpenOffice-style zip package and loads its content.xml and styles.xml entries into XML
 * documents that callers read or replace through Content and Styles. FileUrl remembers the
 * package, so the export filter can later copy its Pictures entry. The Uri constructor loads
 * nothing, so both documents stay null until they are set.
 */
using System;
using System.Xml;
using System.IO;
using Borland.Vcl;

namespace Cyvevia.Engines.ReportCompiler
{
	/// <summary>
	/// Used to handle the Open Office compiled documents files.
	/// </summary>
	public class OpenOfficeCompiledDocuments
	{
		XmlDocument content;
		XmlDocument styles;
		Uri fileUrl;

        public virtual Uri FileUrl
        {
            get
            {
                return fileUrl;
            }
        }


        public virtual XmlDocument Content
        {
            get
            {
                return content;
            }
            set
            {
                content = value;
            }
        }


        public virtual XmlDocument Styles
        {
            get
            {
                return styles;
            }
            set
            {
                styles = value;
            }
        }


        public OpenOfficeCompiledDocuments(Uri zipFileUrl)
		{
			content = null;
			styles = null;
			fileUrl = zipFileUrl;
		}


		public OpenOfficeCompiledDocuments(String zipFile)
		{
			content = null;
			styles = null;
			// new Uri throws on a relative path, so zipFile must be absolute. If the file is
			// missing, both documents stay null.
			fileUrl = new Uri(zipFile);
			if (System.IO.File.Exists(zipFile))
				openFile(zipFile);
		}


		private void openFile(String zipFile)
		{
			if (!System.IO.File.Exists(zipFile))
				return;

			var zipFileObject = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile(zipFile);
			var inflatedStream = new TMemoryStream();
			zipFileObject.UnZip(inflatedStream, "content.xml");

			// Rewind after unzipping; otherwise Load would start at the end of the stream and find
			// no XML.
			inflatedStream.Position = 0;
			this.content = new XmlDocument();
			this.content.PreserveWhitespace = true;
			this.content.Load(inflatedStream);

			inflatedStream = new TMemoryStream();
			zipFileObject.UnZip(inflatedStream, "styles.xml");

			inflatedStream.Position = 0;
			this.styles = new XmlDocument();
			// Whitespace is preserved so the document text keeps its spacing when it is written
			// back out.
			this.styles.PreserveWhitespace = true;
			this.styles.Load(inflatedStream);

			zipFileObject.Close();
		}
	}
}
