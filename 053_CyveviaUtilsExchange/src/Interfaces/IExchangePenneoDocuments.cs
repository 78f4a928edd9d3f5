/*
 * Indexed list of a case file's documents; Add returns a new document for the caller to fill.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("FDA1274D-A689-4608-893D-2D15AF437111")
	]
	public interface IExchangePenneoDocuments
	{
        IExchangePenneoDocument Add();
		int Count {get;}
		IExchangePenneoDocument this[int Index] {get;}
	}
}
