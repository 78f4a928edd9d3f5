/*
 * Initializes the package list unit. It forces, in a fixed order, the type initializers of the
 * runtime, the VCL classes, XML and variant units, EventListUnit and EventLogXmlUnit, and then
 * calls the empty Initialization hook. EventLogManagerUnit runs this initializer before its own
 * Initialization.
 */
using Borland.Delphi;
using Borland.Delphi.Units;

namespace PackageListUnit.Units
{
    public sealed class PackageListUnit
    {
        static PackageListUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PackageListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // EventListUnit comes before EventLogXmlUnit here, and that order is kept by every run
            // of this initializer.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventListUnit.Units.EventListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventLogXmlUnit.Units.EventLogXmlUnit).TypeHandle);
            // Reached only after all listed units are initialized, so code added to Initialization
            // can use them.
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}
