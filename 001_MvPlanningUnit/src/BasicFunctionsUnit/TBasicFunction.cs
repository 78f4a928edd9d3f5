/*
 * Gives TBasicFunction a metaclass whose single Instance, built in the static constructor, records
 * the type handle, and whose virtual Create returns a new TBasicFunction as object.
 */
using Borland.Delphi;

namespace BasicFunctionsUnit
{
    [Borland.Delphi.TUnitName("BasicFunctionsUnit")]
    public partial class TBasicFunction
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Delphi.TObject._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TBasicFunction).TypeHandle;
            }
            
            static _Class()
            {
                Instance = new TBasicFunction.@_Class();
                // Also triggers TBasicFunction's own static constructor once Instance exists.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBasicFunction).TypeHandle);
            }

            public virtual object Create()
            {
                return new TBasicFunction();
            }
        }
    }
}
