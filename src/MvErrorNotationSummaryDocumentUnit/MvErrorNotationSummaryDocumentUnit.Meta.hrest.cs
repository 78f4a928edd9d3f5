// MvErrorNotationSummaryDocumentUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvErrorNotationSummaryDocumentUnit
{
  partial class TMvErrorNotationSummaryModel { public new class Meta : global::AuditFormMdUnit.TAuditFormMd.gb { public Meta() { FInstanceTypeHandle = typeof(TMvErrorNotationSummaryModel).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
}
