// The metaclasses (nested MetaClass) that AuditWpAttributeUnit's class-level members take as Self.
namespace AuditWpAttributeUnit
{
    public partial class TAuditWpAttribute { public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TAuditWpAttribute).TypeHandle; } } }
    public partial class TAuditWpAttributeCreator { public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TAuditWpAttributeCreator).TypeHandle; } } }
}
