/*
 * Initializes the SectionDataUnit unit on first use by making the System, Contnrs, DataUnit and
 * Classes unit initializers run in that order, then calling Initialize.
 */
using System.Runtime.CompilerServices;

namespace SectionDataUnit.Units
{
    public sealed class SectionDataUnit
    {
        static SectionDataUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SectionDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataUnit.Units.DataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
