/*
 * Gives TNavigationViewTypesConverter a metaclass. The static constructor creates the single
 * Instance and runs the converter's own static constructor, and Create returns a new converter as
 * object.
 */
using Borland.Delphi;

namespace NavigationViewTypesUnit
{
    [Borland.Delphi.TUnitName("NavigationViewTypesUnit")]
    public partial class TNavigationViewTypesConverter
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Delphi.TObject._Class
        {
            public _Class()
            {
                // Only the type handle is recorded; no parent metaclass is assigned here.
                FInstanceTypeHandle = typeof(TNavigationViewTypesConverter).TypeHandle;
            }
            
            static _Class()
            {
                Instance = new TNavigationViewTypesConverter.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNavigationViewTypesConverter).TypeHandle);
            }

            public virtual object Create()
            {
                return new TNavigationViewTypesConverter();
            }
        }
    }
}
