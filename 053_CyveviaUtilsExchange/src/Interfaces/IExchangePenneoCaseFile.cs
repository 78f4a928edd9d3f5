/*
 * A case file for signing. The caller sets the app, OrgNo, OrgName, category and title fields,
 * adds documents, signers and metadata, and then calls Send. Created and Status are read-only, and
 * Delete removes the case file.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("7B57D187-C0F6-427A-92CF-C28DFD18E4F2")
	]
	public interface IExchangePenneoCaseFile
	{
        string AppName { get; set; }
        string AppVersion { get; set; }
        string OrgNo { get; set; }
        string OrgName { get; set; }
        string Category { get; set; }
        string Title { get; set; }
        bool SensitiveData { get; set; }
        IExchangePenneoMetaData MetaData { get; }
        DateTime Created { get; }
        ExchangePenneoCaseFileStatus Status { get; }
        IExchangePenneoDocuments Documents { get; }
        IExchangePenneoSigners Signers { get; }
        void Delete();
        void Send();
	}
}
