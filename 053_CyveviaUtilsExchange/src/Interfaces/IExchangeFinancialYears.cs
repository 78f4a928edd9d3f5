/*
 * Indexed list of financial years; Sort reorders entries in place, so an index taken before the
 * call may point elsewhere afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("4870B324-566E-48A9-B9B6-CFB7C8A5BD39")
	]
	public interface IExchangeFinancialYears
	{
        IExchangeFinancialYear Add();
		void Sort();
		int Count {get;}
		IExchangeFinancialYear this[int Index] {get;}
	}
}
