/*
 * Entry point that is initialised with an application name, version and language. It then hands
 * out an empty company and empty collections for accounts, balances, companies, financial years,
 * journals and objects, ready for filling.
 */
using System;
using System.Runtime.InteropServices;


namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("C559C577-81DD-468E-9FA9-B8F4C6F51076")
	]
	public interface IExchangeManager
    {
		void Init (string AppName, string AppVersion, string Language);
        IExchangeAccounts NewAccounts();
        IExchangeBalances NewBalances();
        IExchangeCompany NewCompany();
        IExchangeCompanies NewCompanies();
        IExchangeFinancialYears NewFinancialYears();
        IExchangeJournals NewJournals();
        IExchangeObjectsCollection NewObjectCollection();
	}
}
