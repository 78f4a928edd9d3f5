/*
 * Header fields of a Saft document: file country, creation time, software company name, software
 * ID and version, and default currency code.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("81D4BCEF-C022-4B8E-B547-6B2DF757BF53")
	]
	public interface IExchangeSaftHeader
	{
        string FileCountry { get; set; }
        System.DateTime FileCreated { get; set; }
        string SoftwareCompanyName { get; set; }
		string SoftwareID {get; set;}
		string SoftwareVersion {get; set;}
        string DefaultCurrencyCode { get; set; }
	}
}
