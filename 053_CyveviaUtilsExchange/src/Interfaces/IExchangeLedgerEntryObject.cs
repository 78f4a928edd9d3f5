/*
 * Links a ledger entry to an object through ObjectTypeId and ObjectId, matching the
 * IExchangeObjects and IExchangeObject fields.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("4A871F0B-F403-46C4-BA95-C2CB58EA9257")
	]
	public interface IExchangeLedgerEntryObject
	{
		string ObjectTypeId {get; set;}
		string ObjectId {get; set;}
	}
}
