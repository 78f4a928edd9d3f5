/*
 * Holds no members beyond start-up: first use of the type makes the runtime initialise five unit
 * types in the listed order and then calls the empty Initialize.
 */
using System.Runtime.CompilerServices;

namespace CtlSru.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using CtlType.Units;
    using CyveviaSystemUtils.Units;
    using CtlLabel.Units;
    using CompRtti.Units;

    public sealed class CtlSru
    {
        static CtlSru()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            // Initialize runs after all five, so it may rely on them.
            Initialize();
        }
        public static void Initialize()
        {
        }
    }
}
