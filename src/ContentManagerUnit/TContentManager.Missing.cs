// 054: what TContentManager calls and the part lacks: HandleNodeList, which reads the content file (a password zip
// holding content.xml) into the document tree, and the exception class reference that its errors are raised with.
using System.IO;
using Borland.Vcl;
using CYVEVIAZipFileUnit;

namespace ContentManagerUnit
{
	public partial class TContentManager
	{
		/// <summary>Reads content.xml from the content file; the menus and documents under its root element are the top level.</summary>
		internal void HandleNodeList(string FileName)
		{
			IZipFile Zip = TZipFileFactory.GetZipFile();
			var Stream = new TMemoryStream();
			try
			{
				Zip.Open(FileName, true);
				Zip.Password = cPassWord;
				Zip.UnZip(Stream, cZipEntryName);
			}
			finally { Zip.Close(); }
			Stream.Position = 0;
			IXMLDocument Doc = new TXMLDocument(null);
			Doc.LoadFromStream(Stream);
			AddMenuAndDocs(Doc.GetDocumentElement(), 1);
		}
	}

	public partial class TContentManagerException
	{
		public static class g { public static readonly MetaTContentManagerException aq = new MetaTContentManagerException(); }
	}
}
