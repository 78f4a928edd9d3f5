using Borland.Vcl;
using CYVEVIASettingsUnit.Units;
using InternetSettingsFrameUnit.Units;
using Borland.Vcl.Units;
using ExecuteExternalUnit.Units;
using Borland.Delphi.Units;
using Borland.Delphi;
using InternetConnectionStrings.Units;
using IdStack.Units;

namespace HtmlBrowserUnit.Units
{
    public sealed class HtmlBrowserUnit
    {
        /// <summary>
        /// Initialises the messaging, settings-frame, external-execution, string and Indy stack
        /// units before this unit, so their static state exists when its code runs.
        /// </summary>
        static HtmlBrowserUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HtmlBrowserUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InternetSettingsFrameUnit.Units.InternetSettingsFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExecuteExternalUnit.Units.ExecuteExternalUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InternetConnectionStrings.Units.InternetConnectionStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdStack.Units.IdStack).TypeHandle);
            Initialization();
        }
        public static void Initialization() { }
    }
}
