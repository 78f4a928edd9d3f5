/*
 * File-based exchange module that reads and writes accounting data as one document. A caller
 * starts a document with New or Load, from a path or a stream. It then reads or writes accounts,
 * balances, the company, financial years, journals and objects, and stores the result with Save.
 * ReadBalances and ReadJournals take an IExchangeFinancialYear, such as one from
 * ReadFinancialYears. Opened tells whether a document is currently open.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("60445B7A-FB0D-4190-B686-BDF552835961")
	]
	public interface IExchangeFileModule
	{
        void New();
        void Load(String FileName);
        void Load(Stream Stream);
        void Save(String FileName);
        void Save(Stream Stream);
        IExchangeAccounts ReadAccounts();
        IExchangeBalances ReadBalances(IExchangeFinancialYear FinancialYear);
        IExchangeCompany ReadCompany();
        IExchangeFinancialYears ReadFinancialYears();
        IExchangeJournals ReadJournals(IExchangeFinancialYear FinancialYear);
        IExchangeObjectsCollection ReadObjects();
        void WriteAccounts(IExchangeAccounts Accounts);
        void WriteBalances(IExchangeBalances Balances);
        void WriteCompany(IExchangeCompany Company);
        void WriteFinancialYears(IExchangeFinancialYears FinancialYears);
        void WriteJournals(IExchangeJournals Journals);
        void WriteObjects(IExchangeObjectsCollection ObjectsCollection);
        bool Opened { get; }
	}
}
