/*
 * Indexed list of balances; Add returns a new entry for the caller to fill.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("3238E99D-3133-440F-870C-F493664108DF")
	]
	public interface IExchangeBalances
	{
        IExchangeBalance Add();
        int Count { get; }
		IExchangeBalance this[int Index] { get; }
	}
}
