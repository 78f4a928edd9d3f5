/*
 * Read-only indexed list of a server module's parameters, as returned by
 * IExchangeModuleEnumerationItem.GetServerModuleParameters.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("0B23C1D2-23E0-4246-9703-DA0D1039922A")
	]
	public interface IExchangeServerModuleParameters
	{
		int Count {get;}
		IExchangeServerModuleParameter this[int Index] {get;}
	}
}
