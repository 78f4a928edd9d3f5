// MvAssignmentEntryUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvAssignmentEntryUnit
{
  partial class TMvAssignmentEntryModel { public new class Meta : global::AuditFormMdUnit.TAuditFormMd.gb { public Meta() { FInstanceTypeHandle = typeof(TMvAssignmentEntryModel).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
}
