// AuditWpTemplateArchiveUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace AuditWpTemplateArchiveUnit
{
  partial class TWpTemplateArchive { public new class MetaTWpTemplateArchive : global::AuditWpTemplateArchiveUnit.TWpTemplateArchive.ps { public static readonly new MetaTWpTemplateArchive Instance = new MetaTWpTemplateArchive(); } }
}
