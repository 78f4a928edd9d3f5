/*
 * Initializes the event unit by forcing, in a fixed order, the type initializers of the runtime,
 * the VCL collection, XML, variant and string units, and the sibling event units. After that it
 * calls the empty Initialization hook. Because EventLogManagerUnit is among them, the TEventInfo
 * factory registration made there is in place once this unit is ready.
 */
using Borland.Delphi;
using Borland.Delphi.Units;

namespace EventUnit.Units
{
    public sealed class EventUnit
    {
        static EventUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventInfoUnit.Units.EventInfoUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            // EventLogManagerUnit's initializer already runs EventInfoFactoryUnit, EventInfoUnit
            // and EventLogXmlUnit, so those units are initialized before the explicit calls for
            // them that follow.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventLogManagerUnit.Units.EventLogManagerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventLogXmlUnit.Units.EventLogXmlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventInfoFactoryUnit.Units.EventInfoFactoryUnit).TypeHandle);
            // Runs only after every listed unit has been initialized, so startup code added to
            // Initialization can rely on all of them.
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}
