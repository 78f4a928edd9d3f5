/*
 * Unit initialiser for CydeLia. Its class constructor forces Borland.Delphi.Units.System, Windows,
 * SysUtils and Registry, in that order, and then calls the empty _CydeLia_initialization hook.
 * TJreVersion's class constructor forces this one, so these units are ready before its registry
 * check.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using CydeLia;
using CYVEVIAMessagesUnit.Units;
using System.Runtime.CompilerServices;

namespace CydeLia.Units
{
    public sealed class CydeLia
    {
        static CydeLia()
        {
            // Forcing a type's own class constructor from inside that constructor returns at once;
            // the runtime does not run it twice.
            RuntimeHelpers.RunClassConstructor(typeof(CydeLia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            CydeLia._CydeLia_initialization();
        }

        public static void _CydeLia_initialization() {}
    }
}
