// MvClosingAuditCheckListViewUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them (the frame's own metaclass under its first-commit name xe).
namespace MvClosingAuditCheckListViewUnit
{
  partial class TClosingAuditCheckListFrame { public class xe : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 { public xe() { FInstanceTypeHandle = typeof(TClosingAuditCheckListFrame).TypeHandle; } public static readonly xe Instance = new xe(); } public static class Meta { public static xe Instance => xe.Instance; } }
}
