/*
 * Brings up the event log manager unit. Its type initializer forces the initializers of the
 * runtime, VCL, XML and sibling units in a fixed order, then registers a finalization handler and
 * calls Initialization. Initialization registers a new TEventInfoFactory under TEventInfo's unique
 * identifier on the shared TEventLogManager metaclass, so that registration exists once this unit
 * has been initialized.
 */
using Borland.Delphi;
using Borland.Delphi.Units;

namespace EventLogManagerUnit.Units
{
    public sealed class EventLogManagerUnit
    {
        static EventLogManagerUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventLogManagerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // PackageListUnit's initializer in turn runs EventListUnit and EventLogXmlUnit, so the
            // later explicit calls for those two units find them already initialized and have no
            // further effect.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PackageListUnit.Units.PackageListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventInfoFactoryUnit.Units.EventInfoFactoryUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventInfoUnit.Units.EventInfoUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventLogXmlUnit.Units.EventLogXmlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventListUnit.Units.EventListUnit).TypeHandle);
            // Finalization goes onto the runtime's finalization list before Initialization runs;
            // its body is empty, so nothing undoes the registration made below.
            Borland.Delphi.Units.System.AddFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }

        public static void Finalization()
        {
        }

        public static void Initialization()
        {
            // Reading TEventInfo.__Class.EventInfo runs that metaclass's initializer if it has not
            // run yet, so GetUniqueId is called on the shared instance; a fresh factory is created
            // here and handed over with the identifier.
            TEventLogManager.RegisterEventInfoFactory(TEventLogManager.__Class.EventLogManager, EventInfoUnit.TEventInfo.__Class.EventInfo.GetUniqueId(), new EventInfoFactoryUnit.TEventInfoFactory());
        }
    }
}
