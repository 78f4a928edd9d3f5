// AuditReportNorFrameUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace AuditReportNorFrameUnit
{
  partial class TAuditReportNorFrame { public new class Meta : global::AuditReportNorFrameUnit.TAuditReportNorFrame.sd { public static readonly new Meta Instance = new Meta(); } }
}
