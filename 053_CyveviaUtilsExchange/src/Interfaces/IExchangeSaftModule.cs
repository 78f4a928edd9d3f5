/*
 * Module whose only member reads the header of a Saft document and returns it as an
 * IExchangeSaftHeader.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("03E67CF5-16C3-4AE5-A41B-660E74C45D97")
	]
	public interface IExchangeSaftModule
	{
        IExchangeSaftHeader ReadHeader();
	}
}
