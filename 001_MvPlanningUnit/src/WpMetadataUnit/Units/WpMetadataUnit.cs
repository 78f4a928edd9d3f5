/*
 * Runs the static constructors of the units it depends on, XML support and template file handling
 * among them, and then calls an empty Initialize hook; the class has no other state or behavior.
 * The runtime runs this constructor once, when a static member such as Initialize is first used.
 * AuditWpTemplateArchiveUnit starts this class and is also started from here, so whichever of the
 * two runs first is only partly set up when the other reads it.
 */
using System.Runtime.CompilerServices;

namespace WpMetadataUnit.Units
{
    public sealed class WpMetadataUnit
    {
        static WpMetadataUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(WpMetadataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(VersionUnit.Units.VersionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReSimpleTypesUnit.Units.ReSimpleTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WpTemplateFilesUnit.Units.WpTemplateFilesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BasicXmlUnit.Units.BasicXmlUnit).TypeHandle);
            // If the archive unit triggered this class, this call returns at once, because that
            // initializer is already running on this thread.
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WpFileUnit.Units.WpFileUnit).TypeHandle);
            // Runs after all dependencies; it is declared below the constructor, but declaration
            // order has no effect on the call.
            Initialize();
        }
        public static void Initialize()
        {
        }
    }
}
