/*
 * Creates the module enumerator through COM by ProgID and casts the result to
 * IExchangeModuleEnumerator.
 */
using Cyvevia.Utils.Exchange.Interfaces;

namespace Cyvevia.Utils.Exchange.FactoryClasses
{
    public class CoExchangeModuleEnumeratorClass
    {
        public CoExchangeModuleEnumeratorClass()
        {
        }
        public static IExchangeModuleEnumerator Factory()
        {
            // GetTypeFromProgID returns null when the ProgID is not registered, and CreateInstance
            // then throws.
            System.Type com = System.Type.GetTypeFromProgID("Cyvevia.Utils.Exchange.CoClasses.ExchangeModuleEnumeratorClass");
            object o = System.Activator.CreateInstance(com);
            return (IExchangeModuleEnumerator)o;
        }
    }
}
