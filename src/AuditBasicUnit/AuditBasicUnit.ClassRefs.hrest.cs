// AuditBasicUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace AuditBasicUnit
{
  partial class TCustomerExtensions { public new class MetaClass : global::AuditBasicUnit.TCustomerExtensions.MetaTCustomerExtensions { public static readonly new MetaClass Instance = new MetaClass(); } }
}
