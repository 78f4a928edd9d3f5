// AuditStepSelectionQueriesFrameUnit: the class references that callers read through a holder (X.h.f): each the class's own metaclass.
namespace AuditStepSelectionQueriesFrameUnit
{
  partial class TAuditStepSelectionQueriesFrame { public static class oa { public static readonly global::AuditStepSelectionQueriesFrameUnit.TAuditStepSelectionQueriesFrame.MetaTAuditStepSelectionQueriesFrame bvb = new global::AuditStepSelectionQueriesFrameUnit.TAuditStepSelectionQueriesFrame.MetaTAuditStepSelectionQueriesFrame(); } }
}
