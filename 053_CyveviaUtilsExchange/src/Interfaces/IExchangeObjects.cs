/*
 * Group of objects sharing one ObjectTypeId and Name; Add returns a new IExchangeObject within the
 * group.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("53234309-4ED5-4AA4-B524-0341A81F642B")
	]
	public interface IExchangeObjects
	{
        IExchangeObject Add();
		string ObjectTypeId {get; set;}
		string Name {get; set;}
		int Count {get;}
		IExchangeObject this[int Index] {get;}
	}
}
