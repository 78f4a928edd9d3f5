// MvClosingAuditHeadFrameUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvClosingAuditHeadFrameUnit
{
  partial class TMvClosingAuditHeadFrame { public new class Meta : global::MvClosingAuditHeadFrameUnit.TMvClosingAuditHeadFrame.rv { public static readonly new Meta Instance = new Meta(); } }
}
