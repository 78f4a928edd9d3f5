/*
 * Indexed list of journal entries; Add returns a new entry for the caller to fill.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("FD953025-7316-4D36-ABDF-812DCC8414FA")
	]
	public interface IExchangeJournals
	{
        IExchangeJournalEntry  Add();
		int Count {get;}
		IExchangeJournalEntry this[int Index] {get;}
	}
}
