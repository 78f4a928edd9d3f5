/*
 * Unit initialiser for DormeTia. Its class constructor forces Borland.Delphi.Units.System,
 * Windows, Registry and SysUtils, in that order, before calling the empty _DormeTia_initialization
 * hook. TIExplorerValidation's class constructor forces it, so these units are ready before
 * GetVersion.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using DormeTia;
using System.Runtime.CompilerServices;

namespace DormeTia.Units
{
    public sealed class DormeTia
    {
        static DormeTia()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DormeTia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            DormeTia._DormeTia_initialization();
        }

        public static void _DormeTia_initialization() {}
    }
}
