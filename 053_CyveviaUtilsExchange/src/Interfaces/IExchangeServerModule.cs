/*
 * Server-based exchange module. A caller connects with a parameter string and ends the session
 * with Disconnect. In between it reads companies and reads or writes accounts, balances, financial
 * years, journals and objects. ReadBalances and ReadJournals take a financial year, such as one
 * from ReadFinancialYears. WriteObjects takes a single IExchangeObjects group, unlike the file
 * module, which writes a whole collection. ActiveCompany holds a selected company, and Connected
 * reports the connection state.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("555A5A1C-E41C-46DE-95B9-6A3ADA3C0D6B")
	]
	public interface IExchangeServerModule
	{
		void Connect(string Parameters);
		void Disconnect();
		IExchangeAccounts ReadAccounts();
		IExchangeBalances ReadBalances(IExchangeFinancialYear FinancialYear);
		IExchangeCompanies ReadCompanies();
		IExchangeFinancialYears ReadFinancialYears();
		IExchangeJournals ReadJournals(IExchangeFinancialYear FinancialYear);
		IExchangeObjectsCollection ReadObjects();
		void WriteAccounts(IExchangeAccounts Accounts);
		void WriteBalances(IExchangeBalances Balances);
		void WriteCompany(IExchangeCompany Company);
		void WriteFinancialYears(IExchangeFinancialYears FinancialYears);
		void WriteJournals(IExchangeJournals Journals);
		void WriteObjects(IExchangeObjects Objects);

        IExchangeCompany ActiveCompany { get; set; }
        bool Connected { get; }
	}
}
