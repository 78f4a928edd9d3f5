using Borland.Vcl;
using InternetSettingsFrameUnit.Units;
using Borland.Vcl.Units;

namespace InternetSettingsFormUnit.Units
{
    /// <summary>
    /// Unit holder for the internet settings form. The form relies on the settings frame, so the
    /// frame's initialiser runs before ExtCtrls and before this unit's own Initialization.
    /// </summary>
    public sealed class InternetSettingsFormUnit
    {
        /// <summary>
        /// The order is System, the Windows and VCL core units, then the frame unit. Keep new
        /// dependencies after the units they rely on.
        /// </summary>
        static InternetSettingsFormUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InternetSettingsFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InternetSettingsFrameUnit.Units.InternetSettingsFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            Initialization();
        }
        public static void Initialization() { }
    }
}
