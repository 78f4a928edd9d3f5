/*
 * Supplies the metaclass for TEvent, with one shared __Class object and two ways to construct an
 * event. One takes a TimeStampGuid, a TDateTime, a Text and an optional TEventInfo. The other
 * reads an event from an XML parent node with a Version string and a build kind.
 */
namespace EventUnit
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using EventLogXmlUnit;


    [TUnitName("EventUnit")]
    public partial class TEvent
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class __Class
             : _TClass
        {
            public __Class()
            {
                FInstanceTypeHandle = typeof(TEvent).TypeHandle;
            }

            static __Class()
            {
                // Set before TEvent's initializer is forced, so that initializer sees a non-null
                // metaclass.
                Event = new __Class();

                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEvent).TypeHandle);
            }

            /// <summary>
            /// EventInfo is declared with a default of null, so an event can be built without an
            /// info object; all four values go to the TEvent constructor as given.
            /// </summary>
            public virtual object __CreateInstance([System.Runtime.InteropServices.In] string TimeStampGuid, [System.Runtime.InteropServices.In] TDateTime DateTime, [System.Runtime.InteropServices.In] string Text, [System.Runtime.InteropServices.DefaultParameterValue(null)] EventInfoUnit.TEventInfo EventInfo)
            {
                return new TEvent(TimeStampGuid, DateTime, Text, EventInfo);
            }

            /// <summary>
            /// BuildType defaults to TCreateXmlKind.Default and is passed, like ParentNode and
            /// Version, to the XML-reading TEvent constructor.
            /// </summary>
            public virtual object __CreateInstanceFromXml(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In] string Version, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(TCreateXmlKind.Default)] TCreateXmlKind BuildType)
            {
                return new TEvent(ParentNode, Version, BuildType);
            }
        }
    }
}
