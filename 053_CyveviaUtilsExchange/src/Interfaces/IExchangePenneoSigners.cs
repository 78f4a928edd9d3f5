/*
 * Indexed list of a case file's signers; Add returns a new signer for the caller to fill.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("26852D05-0A01-4524-9501-5A9484BA4E16")
	]
	public interface IExchangePenneoSigners
	{
        IExchangePenneoSigner Add();
		int Count {get;}
		IExchangePenneoSigner this[int Index] {get;}
	}
}
