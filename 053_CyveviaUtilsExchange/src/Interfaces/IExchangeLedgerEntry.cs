/*
 * One posting line with account, date, text and amount, plus signature, status and comment. It
 * also holds a list of linked IExchangeLedgerEntryObject references, added through Add.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("FFD0A0DB-DAEB-4AF7-B1F4-422B7C6D9DAF")
	]
	public interface IExchangeLedgerEntry
	{
        IExchangeLedgerEntryObject  Add();
		string AccountNo {get; set;}
		DateTime Date {get; set;}
		string Text {get; set;}
		double Amount {get; set;}
        string Signature { get; set; }
        int Status { get; set; }
        string Comment { get; set; }
		int Count {get;}
		IExchangeLedgerEntryObject this[int Index] {get;}
	}
}
