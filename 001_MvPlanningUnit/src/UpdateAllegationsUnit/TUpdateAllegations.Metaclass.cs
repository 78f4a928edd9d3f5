/*
 * Gives TUpdateAllegations a metaclass whose single Instance is created in the static constructor.
 * The Instance records the type handle and offers a parameterless virtual Create that returns a
 * new TUpdateAllegations as object.
 */
using Borland.Delphi;
using AccountClaimConnectionUnit;

namespace UpdateAllegationsUnit
{
    [Borland.Delphi.TUnitName("UpdateAllegationsUnit")]
    public partial class TUpdateAllegations
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Delphi.TObject._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TUpdateAllegations).TypeHandle;
            }
            
            static _Class()
            {
                Instance = new TUpdateAllegations.@_Class();
                // Runs TUpdateAllegations' static constructor once Instance is already set.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TUpdateAllegations).TypeHandle);
            }

            public virtual object Create()
            {
                return new TUpdateAllegations();
            }
        }
    }
}
