/*
 * Runs the static constructors of the units it depends on, in a fixed order, and then calls an
 * empty Initialize hook; the class has no other state or behavior. Reading Initialize from outside
 * is enough to start this chain once. The last dependency, AuditWpTemplateArchiveUnit, starts this
 * class again from its own initializer. On one thread the runtime does not re-enter an initializer
 * that is already running, so such a cycle ends instead of looping.
 */
using System.Runtime.CompilerServices;

namespace AuditWpTemplateFunctionsUnit.Units
{
    public sealed class AuditWpTemplateFunctionsUnit
    {
        public static void Initialize()
        {
        }
        static AuditWpTemplateFunctionsUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateFunctionsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelManagerUnit.Units.DocumentGeneratorModelManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReSimpleTypesUnit.Units.ReSimpleTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(VersionUnit.Units.VersionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WpSelectionListUnit.Units.WpSelectionListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WpMetadataUnit.Units.WpMetadataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // Listed last, so everything before it is ready when the archive unit's initializer
            // runs; that initializer in turn sees this class still in progress.
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit).TypeHandle);
            Initialize();
        }
    }
}
