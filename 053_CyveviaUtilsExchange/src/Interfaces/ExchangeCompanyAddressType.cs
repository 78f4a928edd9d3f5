/*
 * Kinds of company address, numbered 0 to 4, stored in IExchangeCompanyAddress.AddressType.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
    [
       ComVisible(true),
       Guid("5B49D6C6-8748-4D60-A29F-EBF5CF937DF9")
    ]
	public enum ExchangeCompanyAddressType
	{
		StreetAddress = 0,
		PostalAddress = 1,
		BillingAddress = 2,
		ShipToAddress = 3,
		ShipFromAddress = 4
	}
}
