// AppConnectionUnit: the class references that callers read through a holder (X.h.f): each the class's own metaclass.
namespace AppConnectionUnit
{
  partial class TAuditApplicationConnection { public static class gv { public static readonly global::AppConnectionUnit.TAuditApplicationConnection.ConnectionSelf bob = ConnectionSelf.bob; } }
}
