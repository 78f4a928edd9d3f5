/*
 * Holds a settable static ICoClassFactory that stays null until some code assigns Impl.
 */
namespace Cyvevia.Utils.Exchange.Net2.FactoryClasses
{
	public static class FactoryImplManager
	{
		public static ICoClassFactory Impl;
	}
}
