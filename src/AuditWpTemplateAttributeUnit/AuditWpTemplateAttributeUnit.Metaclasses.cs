// The metaclasses (nested MetaClass) that AuditWpTemplateAttributeUnit's class-level members take as Self.
namespace AuditWpTemplateAttributeUnit
{
    public partial class TAuditWpTemplateAttribute { public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TAuditWpTemplateAttribute).TypeHandle; } } }
    public partial class TAuditWpTemplateAttributeCreator { public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TAuditWpTemplateAttributeCreator).TypeHandle; } } }
}
