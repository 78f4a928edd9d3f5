/*
 * Manages the lifetime of the TDelfCommandLineParameters instance held in the FInstance field. The
 * static constructor initializes dependencies, registers Finalization as a finalize handler and
 * then runs Initialization, which clears FInstance. Finalization frees whatever instance is
 * present and leaves the field null.
 */
namespace DelfCommandLineParametersUnit.Units
{
    using Borland.Delphi;
    using Borland.Vcl.Units;

    public sealed class DelfCommandLineParametersUnit
    {
        static DelfCommandLineParametersUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfCommandLineParametersUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CommandLineParametersUnit.Units.CommandLineParametersUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }

        public static void Finalization()
        {
            // FreeAndNil takes an object by reference. The typed field is therefore copied into an
            // object local, freed through it, and the nil result is written back with as.
            object instance = TDelfCommandLineParameters.FInstance;
            SysUtils.FreeAndNil(ref instance);
            TDelfCommandLineParameters.FInstance = instance as TDelfCommandLineParameters;
        }

        public static void Initialization()
        {
             TDelfCommandLineParameters.FInstance = null;
        }
    }
}
