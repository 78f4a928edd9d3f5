/*
 * Initializes the ProviderDefaultListUnit unit on first use by making the System and Classes unit
 * initializers run, then calling Initialize.
 */
using System.Runtime.CompilerServices;

namespace ProviderDefaultListUnit.Units
{
    public sealed class ProviderDefaultListUnit
    {
        static ProviderDefaultListUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ProviderDefaultListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
