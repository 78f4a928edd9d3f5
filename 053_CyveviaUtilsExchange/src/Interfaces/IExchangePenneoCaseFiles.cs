/*
 * Read-only indexed list of case files, as returned by IExchangePenneoManager.Inventory.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("A207D910-331F-4781-A8DE-11A30C50DFF6")
	]
	public interface IExchangePenneoCaseFiles
	{
		int Count {get;}
		IExchangePenneoCaseFile this[int Index] {get;}
	}
}
