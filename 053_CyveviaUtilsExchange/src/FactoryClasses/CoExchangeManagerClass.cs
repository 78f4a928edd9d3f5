/*
 * Creates an IExchangeManager through COM by ProgID, so callers need no compile-time reference to
 * the implementing class.
 */
using Cyvevia.Utils.Exchange.Interfaces;

namespace Cyvevia.Utils.Exchange.FactoryClasses
{
	public static class CoExchangeManagerClass
	{
		public static IExchangeManager Factory()
		{
			System.Type com = System.Type.GetTypeFromProgID("Cyvevia.Utils.Exchange.ExchangeManagerClass");
			object o = System.Activator.CreateInstance(com);
			return (IExchangeManager)o;
		}
	}
}
