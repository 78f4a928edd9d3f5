// AuditUtilsUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace AuditUtilsUnit
{
  partial class TAuditUtils { public new class Meta : global::AuditUtilsUnit.TAuditUtils.li { public static readonly new Meta Instance = new Meta(); } }
}
