/*
 * One account record holding its number, its name, and whether it is a balance or income account.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("DF717C72-FFCE-4398-93C0-C7200FE3430C")
	]
    public interface IExchangeAccount
	{
		string AccountNo {get; set;}
		string Name {get; set;}
        ExchangeAccountType AccountType { get; set; }
	}
}
