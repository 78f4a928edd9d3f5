/*
 * Indexed collection of object groups; Add returns a new IExchangeObjects group for the caller to
 * fill.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("28B5FCB5-C916-4C0D-85C2-C3B2490C3AEF")
	]
	public interface IExchangeObjectsCollection
     {
        IExchangeObjects Add();
		int Count {get;}
		IExchangeObjects this[int Index] {get;}
	}
}
