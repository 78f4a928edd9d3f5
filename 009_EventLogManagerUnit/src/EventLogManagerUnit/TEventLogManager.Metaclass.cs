/*
 * Supplies the metaclass for the disposable TEventLogManager. EventLogManagerUnit.Initialization
 * passes the one shared __Class object to RegisterEventInfoFactory, and new managers are made with
 * the parameterless constructor.
 */
namespace EventLogManagerUnit
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;


    [TUnitName("EventLogManagerUnit")]
    public partial class TEventLogManager 
         : IDisposable
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class __Class
             : _TClass
        {
            public __Class()
            {
                FInstanceTypeHandle = typeof(TEventLogManager).TypeHandle;
            }

            static __Class()
            {
                // This is the object passed as the first argument to RegisterEventInfoFactory
                // during unit initialization.
                EventLogManager = new __Class();

                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEventLogManager).TypeHandle);
            }

            public virtual object __CreateInstance()
            {
                return new TEventLogManager();
            }
        }
    }
}
