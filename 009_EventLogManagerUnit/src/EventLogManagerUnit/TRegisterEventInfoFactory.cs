/*
 * Supplies the metaclass for the internal TRegisterEventInfoFactory, which holds an event info
 * identifier string together with a TEventInfoFactory, and keeps one shared __Class object for it.
 */
namespace EventLogManagerUnit
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;


    internal partial class TRegisterEventInfoFactory
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class __Class
             : _TClass
        {
            public __Class()
            {
                FInstanceTypeHandle = typeof(TRegisterEventInfoFactory).TypeHandle;
            }

            static __Class()
            {
                // Stored before the outer type's initializer is forced to run.
                RegisterEventInfoFactory = new __Class();

                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRegisterEventInfoFactory).TypeHandle);
            }

            /// <summary>
            /// Both arguments go unchanged to the TRegisterEventInfoFactory constructor; the result
            /// is returned as object, so callers cast it.
            /// </summary>
            public virtual object __CreateInstance([System.Runtime.InteropServices.In] string UniqueEventInfoId, EventInfoFactoryUnit.TEventInfoFactory Factory)
            {
                return new TRegisterEventInfoFactory(UniqueEventInfoId, Factory);
            }
        }
    }
}
