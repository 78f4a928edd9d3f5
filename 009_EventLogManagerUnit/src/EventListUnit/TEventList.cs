/*
 * Supplies the metaclass for the disposable TEventList. It keeps one shared __Class object and
 * offers two ways to construct a list: an empty one, or one built from an XML parent node with a
 * Version string and a build kind.
 */
namespace EventListUnit
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;


    [TUnitName("EventListUnit")]
    public partial class TEventList : IDisposable
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class __Class
             : _TClass
        {
            public __Class()
            {
                FInstanceTypeHandle = typeof(TEventList).TypeHandle;
            }

            static __Class()
            {
                // The shared metaclass is set before the TEventList initializer is forced, so that
                // initializer can already use it.
                EventList = new __Class();

                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEventList).TypeHandle);
            }

            public virtual object __CreateInstance()
            {
                return new TEventList();
            }

            /// <summary>
            /// BuildType carries TCreateXmlKind.Default as its declared default; all three
            /// arguments go unchanged to the matching TEventList constructor.
            /// </summary>
            public virtual object __CreateInstanceFromXml(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In] string Version, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(TCreateXmlKind.Default)] TCreateXmlKind BuildType)
            {
                return new TEventList(ParentNode, Version, BuildType);
            }
        }
    }
}
