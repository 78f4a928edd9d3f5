/*
 * A journal entry with number, date and text that also serves as the list of its ledger entries,
 * each created through Add.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("A3117FA8-BED7-4DB3-9D18-D9C05A95FAF9")
	]
	public interface IExchangeJournalEntry
	{
        IExchangeLedgerEntry  Add();
		string JournalEntryNo {get; set;}
		DateTime Date {get; set;}
		string Text {get; set;}
		int Count {get;}
		IExchangeLedgerEntry this[int Index] {get;}
	}
}
