/*
 * Initializes the TelriTix unit on first use by making the System and ProviderDefaultListUnit unit
 * initializers run, then calling Initialize.
 */
using System.Runtime.CompilerServices;

namespace TelriTix.Units
{
    public sealed class TelriTix
    {
        static TelriTix()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TelriTix).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ProviderDefaultListUnit.Units.ProviderDefaultListUnit).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
