using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIASettingsUnit.Units;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace InternetSettingsFrameUnit.Units
{
    /// <summary>
    /// Unit holder for the internet settings frame. Its static constructor runs the initialisers of
    /// every unit it depends on, in order.
    /// </summary>
    public sealed class InternetSettingsFrameUnit
    {
        /// <summary>
        /// The connection type used when none has been chosen.
        /// </summary>
        public const TInternetConnectionType DefaultInternetConnectionType = TInternetConnectionType.ictBroadband;
        static InternetSettingsFrameUnit()
        {
            // The list order follows the unit dependencies. System and the VCL core come before
            // the controls, and the settings unit comes last. Reordering it could let a unit run
            // before one it relies on.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InternetSettingsFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LabeledLine.Units.LabeledLine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
            Initialization();
        }
        public static void Initialization() { }
    }
}
