/*
 * One company address split into street name, number, additional detail, city, postal code, region
 * and country, tagged with an ExchangeCompanyAddressType.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[ComVisible(true), Guid("35AE5880-BCE3-4C4E-9A67-A1BC7D88D091")]
	public interface IExchangeCompanyAddress
	{
        string StreetName { get; set; }
        string Number { get; set; }
        string AdditionalAddressDetail { get; set; }
        string City { get; set; }
        string PostalCode { get; set; }
        string Region { get; set; }
        string Country { get; set; }
        ExchangeCompanyAddressType AddressType { get; set; }
	}
}
