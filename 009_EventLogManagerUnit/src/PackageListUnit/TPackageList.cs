/*
 * Supplies the metaclass for the disposable TPackageList. It keeps one shared __Class object and
 * offers two ways to construct a list: from a PackageCode string, or from an XML parent node with
 * a Version string and a marker argument.
 */
namespace PackageListUnit
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using EventListUnit;
    using EventLogXmlUnit;


    [TUnitName("PackageListUnit")]
    public partial class TPackageList : IDisposable
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class __Class
             : _TClass
        {
            public __Class()
            {
                FInstanceTypeHandle = typeof(TPackageList).TypeHandle;
            }

            static __Class()
            {
                // Assigned before TPackageList's initializer is forced, so that initializer can
                // already read the shared metaclass.
                PackageList = new __Class();

                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPackageList).TypeHandle);
            }

            /// <summary>
            /// PackageCode is the only input on this path; the new list is returned as object, so
            /// callers cast it.
            /// </summary>
            public virtual object __CreateInstance(string PackageCode)
            {
                return new TPackageList(PackageCode);
            }

            /// <summary>
            /// Here BuildType is a TOverloadMarker defaulting to TOverloadMarker.Default, not the
            /// TCreateXmlKind used by TEventList and TEvent; it goes unchanged to the TPackageList
            /// constructor.
            /// </summary>
            public virtual object __CreateInstanceFromXml(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In] string Version, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(TOverloadMarker.Default)] TOverloadMarker BuildType)
            {
                return new TPackageList(ParentNode, Version, BuildType);
            }
        }
    }
}
