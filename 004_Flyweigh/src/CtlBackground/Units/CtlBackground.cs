/*
 * Only orders start-up: first use of the type makes the runtime initialise nine library unit
 * types, from System through Controls, before the empty Initialize is called.
 */
using System.Runtime.CompilerServices;

namespace CtlBackground.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using CyveviaSystemUtils.Units;

    public sealed class CtlBackground
    {
        static CtlBackground()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            // Initialize is public and empty, so calling it again later changes nothing; work
            // moved into it would run once here and again on each explicit call.
            Initialize();
        }
        public static void Initialize()
        {
        }
    }
}
