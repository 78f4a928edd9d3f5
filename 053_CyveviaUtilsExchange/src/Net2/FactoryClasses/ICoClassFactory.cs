/*
 * Creates the exchange manager and the module enumerator; FactoryImplManager.Impl holds one such
 * instance.
 */
using Cyvevia.Utils.Exchange.Interfaces;

namespace Cyvevia.Utils.Exchange.Net2.FactoryClasses
{
    public interface ICoClassFactory
	{
        IExchangeManager ExchangeManagerFactory();
        IExchangeModuleEnumerator ExchangeModuleEnumeratorFactory();
	}
}
