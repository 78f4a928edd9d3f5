/*
 * A single object with an identifier and a name, grouped under IExchangeObjects.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("9EAF5087-C6ED-4603-935E-41A1BAF0F318")
	]
	public interface IExchangeObject
	{
		string ObjectId {get; set;}
		string Name {get; set;}
	}
}
