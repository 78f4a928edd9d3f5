// MvClosingAuditHeadFrameUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvClosingAuditHeadFrameUnit
{
  partial class TMvClosingAuditHeadFrame { public static new class Meta { public static TMvClosingAuditHeadFrame.rv Instance => TMvClosingAuditHeadFrame.rv.byt; } partial class rv { public static rv byt; } }
}
