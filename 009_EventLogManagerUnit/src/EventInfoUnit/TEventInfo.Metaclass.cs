/*
 * Supplies the metaclass for TEventInfo. A single shared __Class object records the TEventInfo
 * type handle and builds instances from an integer MsgType and a Text string. It also exposes a
 * constant identifier that EventLogManagerUnit uses when it registers a TEventInfoFactory.
 */
namespace EventInfoUnit
{
    using System;
    using System.Runtime.InteropServices;

    using Borland.Delphi;
    using EventLogXmlUnit;
    using Borland.Vcl;


    [TUnitName("EventInfoUnit")]
    public partial class TEventInfo
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class __Class
             : _TClass
        {
            public __Class()
            {
                FInstanceTypeHandle = typeof(TEventInfo).TypeHandle;
            }

            static __Class()
            {
                // Assigned before TEventInfo's own initializer is forced, so code run by that
                // initializer sees a non-null metaclass.
                EventInfo = new __Class();

                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEventInfo).TypeHandle);
            }

            public virtual object __CreateInstance([System.Runtime.InteropServices.In] int MsgType, [System.Runtime.InteropServices.In] string Text)
            {
                return new TEventInfo(MsgType, Text);
            }

            /// <summary>
            /// Returns the same literal on every call, whatever the instance;
            /// EventLogManagerUnit.Initialization passes it to
            /// TEventLogManager.RegisterEventInfoFactory.
            /// </summary>
            public virtual string GetUniqueId()
            {
                return @"{8C5F225A-8EC1-4C17-9A66-CE2DB75D840C}";
            }
        }
    }
}
