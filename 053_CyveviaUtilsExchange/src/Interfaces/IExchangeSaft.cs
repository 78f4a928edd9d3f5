/*
 * A Saft document opened from a file or stream and saved to a file or stream under a named
 * encoding. Xml exposes the raw text and Header is read-only. Company, accounts, balances,
 * financial years, journals and objects can each be read or replaced as a whole collection.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("A16F9B80-24B5-4D83-A804-F668555B69F5")
	]
	public interface IExchangeSaft
	{
        void Open(String FileName);
        void Open(Stream Stream);
        void Save(String FileName, String Encoding);
        void Save(Stream Stream, String Encoding);
        string Xml { get; set; }
        IExchangeSaftHeader Header { get; }
        IExchangeCompany Company { get; set; }
        IExchangeAccounts Accounts { get; set; }
        IExchangeBalances Balances { get; set; }
        IExchangeFinancialYears FinancialYears { get; set; }
        IExchangeJournals Journals { get; set; }
        IExchangeObjectsCollection ObjectCollection { get; set; }
	}
}
