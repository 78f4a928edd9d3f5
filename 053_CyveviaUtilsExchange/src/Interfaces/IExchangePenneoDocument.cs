/*
 * A document within a case file, given by Title and PdfFile with a Signable flag; Status is
 * read-only and Download writes the document to FileName.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("CF5E063F-201B-44C0-8608-6ADD6157A6CA")
	]
	public interface IExchangePenneoDocument
	{
        void Download(string FileName);
        string Title { get; set; }
        string PdfFile { get; set; }
        bool Signable { get; set; }
        ExchangePenneoDocumentStatus Status { get; }
	}
}
