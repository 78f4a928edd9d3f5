/*
 * Empty unit shell; its static constructor makes the System and Types class constructors run first
 * and then calls the empty Initialization, which fixes the startup order.
 */
namespace Borland.Vcl.Units
{
    using Borland.Delphi;
    
    internal sealed class Windows
    {
        internal static void Initialization()
        {
        }
        
        static Windows() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            Windows.Initialization();
        }
    }
}
