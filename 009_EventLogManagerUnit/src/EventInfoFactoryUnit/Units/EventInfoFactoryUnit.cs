/*
 * Runs the type initializers of Borland.Delphi.Units.System and then EventInfoUnit, and after that
 * calls the empty Initialization hook, so both units are ready before this unit counts as
 * initialized.
 */
using Borland.Delphi;
using Borland.Delphi.Units;

namespace EventInfoFactoryUnit.Units
{
    public sealed class EventInfoFactoryUnit
    {
        static EventInfoFactoryUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventInfoFactoryUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventInfoUnit.Units.EventInfoUnit).TypeHandle);
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}
