/*
 * Indexed list of accounts; Add creates and returns a new entry to fill, and RemoveAt drops one by
 * index.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("6BEA398D-681C-4A0D-BC76-328276324C3B")
	]
	public interface IExchangeAccounts
	{
        IExchangeAccount Add();
        void RemoveAt(int Index);
		int Count {get;}
		IExchangeAccount this[int Index] {get;}
	}
}
