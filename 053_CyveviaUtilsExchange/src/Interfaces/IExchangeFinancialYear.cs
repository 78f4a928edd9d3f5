/*
 * One financial year, identified by its number, with its start and end dates.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("4F5C18AF-7D72-4623-8E68-E80382811064")
	]
	public interface IExchangeFinancialYear
	{
		int Year {get; set;}
		DateTime StartDate {get; set;}
		DateTime EndDate {get; set;}
	}
}
