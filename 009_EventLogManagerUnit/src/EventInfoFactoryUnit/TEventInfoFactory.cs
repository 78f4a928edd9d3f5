/*
 * Supplies the metaclass for TEventInfoFactory: one shared __Class object that records the
 * TEventInfoFactory type handle and builds new factories with the parameterless constructor.
 */
namespace EventInfoFactoryUnit
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;


    [TUnitName("EventInfoFactoryUnit")]
    public partial class TEventInfoFactory
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class __Class
             : _TClass
        {
            public __Class()
            {
                FInstanceTypeHandle = typeof(TEventInfoFactory).TypeHandle;
            }

            static __Class()
            {
                // The shared object is stored before the outer type's initializer is forced to
                // run, so code run by that initializer can already read it.
                EventInfoFactory = new __Class();

                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEventInfoFactory).TypeHandle);
            }

            public virtual object __CreateInstance()
            {
                return new TEventInfoFactory();
            }
        }
    }
}
