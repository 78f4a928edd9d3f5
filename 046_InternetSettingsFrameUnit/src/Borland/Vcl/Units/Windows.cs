using System.Security;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
    internal sealed class Windows
    {
        /// <summary>
        /// Initialises Windows itself, then System and Types, before running this unit's own
        /// initialisation. That keeps each unit's setup in dependency order.
        /// </summary>
        static Windows()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            Borland.Vcl.Units.Windows.Initialization();
        }
        internal static void Initialization() { }
    }
}
