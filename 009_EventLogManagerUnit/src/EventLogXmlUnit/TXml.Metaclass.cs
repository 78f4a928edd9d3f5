/*
 * Supplies the metaclass for TXml. It keeps one shared __Class object that records the TXml type
 * handle and builds new instances with the parameterless constructor.
 */
namespace EventLogXmlUnit
{
    using System;
    using System.Runtime.InteropServices;

    using Borland.Delphi;
   

    [TUnitName("EventLogXmlUnit")]
    public partial class TXml
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class __Class
             : _TClass
        {
            public __Class()
            {
                FInstanceTypeHandle = typeof(TXml).TypeHandle;
            }

            static __Class()
            {
                // Assigned before the TXml initializer is forced, so that initializer can already
                // read the shared metaclass.
                Xml = new __Class();

                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXml).TypeHandle);
            }

            public virtual object __CreateInstance()
            {
                return new TXml();
            }
        }
    }
}
