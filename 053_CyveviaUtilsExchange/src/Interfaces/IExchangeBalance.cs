/*
 * Opening and closing balance of one account, keyed by account number and year, held as doubles.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("A87DA4BE-D6A8-4477-807B-C53C311F1591")
	]
	public interface IExchangeBalance
	{
		string AccountNo {get; set;}
		int Year {get; set;}
		double OpeningBalance {get; set;}
		double ClosingBalance {get; set;}
	}
}
