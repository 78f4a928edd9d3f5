/*
 * Static start-up for the splash form unit. The static constructor forces the class constructors
 * of the runtime and the VCL units it uses to run in the listed order, then calls the empty
 * initialization step.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SplashFormUnit.Units
{
    public sealed partial class SplashFormUnit
    {
        /// <summary>
        /// Each dependency runs first, so its static state is ready for anything the splash form
        /// does at start.
        /// </summary>
        static SplashFormUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.SplashFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            initialization();
        }

        public static void initialization()
        {
        }

        /// <summary>
        /// Holds one private static field, typed as the splash form and named after that type.
        /// </summary>
        static class ImplementationSection
        {
            private static TSplashForm TSplashForm;
        }
    }
}
